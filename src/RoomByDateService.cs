/*
 * Wraps the RoomTypeByDates API routes for per-date room records and their prices, building each
 * route string from its arguments and handing it to one of three injected clients. The client
 * chosen fixes how the reply is read: as RoomTypeByDate records, as a BookingPriceModel, or as
 * text that is then parsed into a decimal. Dates go into route segments in yyyy-MM-dd form, and
 * the class keeps no state beyond the clients.
 */
using CM.Domain;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace CM.ApiClient
{
    public class RoomByDateService : IRoomByDateService
    {
        private readonly IApiClientService<RoomTypeByDate> _clientService;
        /// <summary>
        /// Reads replies as text; only the booking-price method uses it, and that method converts
        /// the text to a decimal.
        /// </summary>
        private readonly IApiClientService<string> _clientDecimalService;

        private readonly IApiClientService<BookingPriceModel> _clientPriceService;

        public RoomByDateService(IApiClientService<RoomTypeByDate> clientService, IApiClientService<string> clientDecimalService, IApiClientService<BookingPriceModel> clientPriceService)
        {
            _clientService = clientService;
            _clientDecimalService = clientDecimalService;
            _clientPriceService = clientPriceService;
        }

        public async Task<bool> Delete(int? id, int? actionType)
        {
            // A null id concatenates as an empty string, which leaves two adjacent slashes in the
            // path; actionType goes to the client as its separate id argument.
            return await _clientService.Delete("RoomTypeByDates/DeleteRoomByDate/" + id + "/", actionType);
        }

        public async Task<RoomTypeByDate> Get(int? id)
        {
            return await _clientService.Get("RoomTypeByDates/", id);
        }

        public async Task<IEnumerable<RoomTypeByDate>> GetRoomByIdAndDate(int? id, DateTime? currentDate)
        {
            // currentDate.Value throws InvalidOperationException when no date is given, so callers
            // must pass one.
            return await _clientService.GetEnumerable("RoomTypeByDates/GetRoomByIdAndDate/" + currentDate.Value.ToString("yyyy-MM-dd") + "/", id);
        }

        public async Task<RoomTypeByDate> GetRoomByIdAndDate(int? id, DateTime? currentDate, int? ratePlanId)
        {
            return await _clientService.Get("RoomTypeByDates/GetRoomByIdRatePlanIdAndDate/" + currentDate.Value.ToString("yyyy-MM-dd") + "/" + id + "/", ratePlanId);
        }

        public async Task<IEnumerable<RoomTypeByDate>> GetAll()
        {
            return await _clientService.GetAll("RoomTypeByDates");
        }

        public async Task<IEnumerable<RoomTypeByDate>> GetRoomByDatesWithRange(DateTime? currentDate, DateTime? lastDate)
        {
            // Unlike the other date methods this one uses ?., so a missing date leaves its path
            // segment empty instead of throwing.
            return await _clientService.GetAll("RoomTypeByDates/GetRoomByDatesWithRange/" + currentDate?.ToString("yyyy-MM-dd") + "/" + lastDate?.ToString("yyyy-MM-dd"));
        }

        public async Task<BookingPriceModel> GetRoomPriceByDatesWithRange(DateTime? fromDate, DateTime? toDate, string roomIds, int ratePlanId)
        {
            return await _clientPriceService.Get("RoomTypeByDates/GetRoomPriceByDatesWithRange/" + fromDate.Value.ToString("yyyy-MM-dd") + "/" + toDate.Value.ToString("yyyy-MM-dd") + "/" + roomIds + "/", ratePlanId);
        }

        public async Task<decimal> GetRoomPriceByBookingIdWithRange(DateTime? fromDate, DateTime? toDate, string roomIds, int bookingId)
        {
            // The reply text is parsed with the invariant culture, so a reply of 125.50 becomes
            // 125.50m even where the local decimal separator is a comma; text that is not a number
            // throws FormatException.
            return Convert.ToDecimal(await _clientDecimalService.Get("RoomTypeByDates/GetRoomPriceByBookingIdWithRange/" + fromDate.Value.ToString("yyyy-MM-dd") + "/" + toDate.Value.ToString("yyyy-MM-dd") + "/" + roomIds + "/", bookingId), CultureInfo.InvariantCulture);
        }

        public async Task<bool> Post(RoomTypeByDate model)
        {
            return await _clientService.Post("RoomTypeByDates", model);
        }

        public async Task<bool> Put(RoomTypeByDate model, int? id)
        {
            return await _clientService.Put("RoomTypeByDates/", model, id);
        }
    }
}
