using CM.Domain;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace CM.ApiClient
{
    /// <summary>
    /// Client for room types; most injected clients are stored here but only the room type and room
    /// count clients are used in the methods shown.
    /// </summary>
    public class RoomTypeService : IRoomTypeService
    {
        private readonly IApiClientService<RoomType> _clientService;
        private readonly IApiClientService<VwBookingQuantity> _clientServiceVw;
        private readonly IApiClientService<USP_GetRoomTypeswithRoomCount_Result> _roomCountService;
        private readonly IApiClientService<RoomTypeForHbs> _clientService1;
        private readonly IApiClientService<HbsSearchModel> _clientService2;
        private readonly IApiClientService<BookingModelForHbs> _clientService3;

        private readonly IApiClientService<BookingPriceModel> _clientPriceService;
        private readonly IApiClientService<string> _clientService4;
        private readonly IApiClientService<Tenant> _clientService10;
        private readonly IApiClientService<Property> _clientService9;

        private readonly IApiClientService<Customer> _clientService8;
        private readonly IApiClientService<Room> _clientService13;
        private readonly IApiClientService<Coupon> _clientService14;
        private readonly IApiClientService<RoomTypeByDate> _clientService15;
        private readonly IApiClientService<Booking> _clientService7;
        private readonly IApiClientService<EcoTax> _clientService11;
        private readonly IApiClientService<CM.Domain.BookingService> _clientService12;
        private readonly IApiClientService<TempBooking> _clientService5;
        private readonly IApiClientService<Country> _clientService6;

        public RoomTypeService(IApiClientService<RoomType> clientService, IApiClientService<VwBookingQuantity> clientServiceVw, IApiClientService<USP_GetRoomTypeswithRoomCount_Result> roomCountService, IApiClientService<RoomTypeForHbs> clientService1, IApiClientService<HbsSearchModel> clientService2, IApiClientService<BookingModelForHbs> clientService3, IApiClientService<BookingPriceModel> clientPriceService, IApiClientService<string> clientService4, IApiClientService<Tenant> clientService10, IApiClientService<Property> clientService9, IApiClientService<Customer> clientService8, IApiClientService<Room> clientService13, IApiClientService<Coupon> clientService14, IApiClientService<RoomTypeByDate> clientService15, IApiClientService<Booking> clientService7, IApiClientService<EcoTax> clientService11, IApiClientService<CM.Domain.BookingService> clientService12, IApiClientService<TempBooking> clientService5, IApiClientService<Country> clientService6)
        {
            _clientService = clientService;
            _clientServiceVw = clientServiceVw;
            _roomCountService = roomCountService;
            _clientService1 = clientService1;
            _clientService2 = clientService2;
            _clientService3 = clientService3;
            _clientPriceService = clientPriceService;
            _clientService4 = clientService4;
            _clientService10 = clientService10;
            _clientService9 = clientService9;
            _clientService8 = clientService8;
            _clientService13 = clientService13;
            _clientService14 = clientService14;
            _clientService15 = clientService15;
            _clientService7 = clientService7;
            _clientService11 = clientService11;
            _clientService12 = clientService12;
            _clientService5 = clientService5;
            _clientService6 = clientService6;
        }

        /// <summary>
        /// Id-based routes end in a slash so the id is appended as the final segment.
        /// </summary>
        public async Task<bool> Delete(int? id)
        {
            return await _clientService.Delete("RoomTypes/", id);
        }
        public async Task<RoomType> Get(int? id)
        {
            return await _clientService.Get("RoomTypes/", id);
        }
        public async Task<IEnumerable<RoomType>> GetAll()
        {
            return await _clientService.GetAll("RoomTypes");
        }
        public async Task<IEnumerable<RoomType>> GetRoomsWithBoardTypeAndProperty()
        {
            // Same action name as on RoomService but a different controller, and it returns
            // RoomType entries.
            return await _clientService.GetAll("RoomTypes/GetRoomsWithBoardTypeAndProperty");
        }
        public async Task<bool> Post(RoomType model)
        {
            return await _clientService.Post("RoomTypes", model);
        }
        public async Task<bool> Put(RoomType model, int? id)
        {
            return await _clientService.Put("RoomTypes/", model, id);
        }
        public async Task<List<USP_GetRoomTypeswithRoomCount_Result>> GetRoomTypeswithRoomCount(int? propertyId)
        {
            // The property id is the last path segment, and the result is copied into a list for
            // the caller.
            var data = await _roomCountService.GetEnumerable("RoomTypes/GetRoomTypeswithRoomCount/", propertyId);
            return data.ToList();
        }

        /// <summary>
        /// No remote call is made; the given default is returned unchanged and roomByDates,
        /// roomTypeId and currentDate are ignored.
        /// </summary>
        public int GetRoomTypeAvailablityCount(IEnumerable<RoomTypeByDate> roomByDates, int? roomTypeId, DateTime? currentDate, int defaultAvailableRooms)
        {
            return defaultAvailableRooms;
        }
    }
}
