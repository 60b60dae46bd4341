/*
 * Forwards booking, room and per-date room-type operations to WuBook routes of a remote API
 * through three typed clients. The two Refresh methods send no payload and return only a bool.
 * AddReservation posts one Booking and gets one back. The Update methods each post a list of
 * RoomTypeByDate records to their own route.
 */
using CM.Domain;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CM.ApiClient
{
    public class WuBookService : IWuBookService
    {
        private readonly IApiClientService<Booking> _clientService;
        private readonly IApiClientService<Room> _roomService;
        private readonly IApiClientService<List<RoomTypeByDate>> _roomTypeByDateListService;
        public WuBookService(IApiClientService<Booking> clientService, IApiClientService<Room> roomService, IApiClientService<List<RoomTypeByDate>> roomTypeByDateListService)
        {
            _clientService = clientService;
            _roomService = roomService;
            _roomTypeByDateListService = roomTypeByDateListService;
        }

        /// <summary>
        /// The bool is the client's result for the refresh request.
        /// </summary>
        public async Task<bool> RefreshBookings()
        {
            return await _clientService.Refresh("WuBook/GetReservations");
        }

        public async Task<bool> RefreshRooms()
        {
            return await _roomService.Refresh("WuBook/GetAllRooms");
        }

        public async Task<Booking> AddReservation(Booking model)
        {
            return await _clientService.PostData("WuBook/AddReservation", model);
        }

        /// <summary>
        /// The flag is joined to the path by string concatenation, and a C# bool becomes "True" or
        /// "False", so passing true posts to "WuBook/UpdateTabla/True".
        /// </summary>
        public async Task<bool> UpdateTabla(List<RoomTypeByDate> records, bool sendOnlyPriceToOTA)
        {
            return await _roomTypeByDateListService.Post("WuBook/UpdateTabla/"+ sendOnlyPriceToOTA, records);
        }
        /// <summary>
        /// The availability, OTA, price and closure updates share the list client and differ only
        /// by route.
        /// </summary>
        public async Task<bool> UpdateAvailablity(List<RoomTypeByDate> records)
        {
            return await _roomTypeByDateListService.Post("WuBook/UpdateAvailablity", records);
        }
        public async Task<bool> UpdateOta(List<RoomTypeByDate> records)
        {
            return await _roomTypeByDateListService.Post("WuBook/UpdateOta", records);
        }
        public async Task<bool> UpdatePrice(List<RoomTypeByDate> records)
        {
            return await _roomTypeByDateListService.Post("WuBook/UpdatePrice", records);
        }
        public async Task<bool> UpdateClosure(List<RoomTypeByDate> records)
        {
            return await _roomTypeByDateListService.Post("WuBook/UpdateClosure", records);
        }
    }
}
