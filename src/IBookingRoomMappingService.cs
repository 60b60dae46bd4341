/*
 * Declares awaitable CRUD on BookingRoomMapping plus a delete and a lookup keyed by booking id,
 * with every id passed as a nullable int.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface IBookingRoomMappingService
    {
        Task<BookingRoomMapping> Get(int? id);
        Task<IEnumerable<BookingRoomMapping>> GetAll();
        Task<bool> Post(BookingRoomMapping model);
        Task<bool> Put(BookingRoomMapping model, int? id);
        Task<bool> Delete(int? id);
        Task<bool> DeleteByBookingId(int? id);
        Task<BookingRoomMapping> GetMappingByBookingAndRoomId(int? bookingId, int? roomId);
    }
}
