/*
 * Declares asynchronous calls that refresh bookings and rooms, add a reservation and push
 * RoomTypeByDate lists through several update operations, each reporting a bool or the Booking.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface IWuBookService
    {
        Task<bool> RefreshBookings();
        Task<bool> RefreshRooms();
        Task<Booking> AddReservation(Booking model);
        /// <summary>
        /// The only update call that takes a bool flag alongside the records.
        /// </summary>
        Task<bool> UpdateTabla(List<RoomTypeByDate> records, bool sendOnlyPriceToOTA);
        Task<bool> UpdateAvailablity(List<RoomTypeByDate> records);
        Task<bool> UpdateOta(List<RoomTypeByDate> records);
        Task<bool> UpdatePrice(List<RoomTypeByDate> records);
        Task<bool> UpdateClosure(List<RoomTypeByDate> records);
    }
}
