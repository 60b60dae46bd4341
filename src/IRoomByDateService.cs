/*
 * Declares asynchronous operations on per-date room type rows: lookups by id, date and range,
 * price queries, and writes.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface IRoomByDateService
    {
        Task<RoomTypeByDate> Get(int? id);
        Task<IEnumerable<RoomTypeByDate>> GetRoomByIdAndDate(int? id, DateTime? currentDate);
        /// <summary>
        /// This overload adds a rate plan id and returns one row instead of a list.
        /// </summary>
        Task<RoomTypeByDate> GetRoomByIdAndDate(int? id, DateTime? currentDate, int? ratePlanId);
        Task<IEnumerable<RoomTypeByDate>> GetAll();
        Task<IEnumerable<RoomTypeByDate>> GetRoomByDatesWithRange(DateTime? currentDate, DateTime? lastDate);
        Task<BookingPriceModel> GetRoomPriceByDatesWithRange(DateTime? fromDate, DateTime? toDate, string roomIds, int ratePlanId);
        /// <summary>
        /// Returns a plain decimal, and takes roomIds as a single string rather than as ints.
        /// </summary>
        Task<decimal> GetRoomPriceByBookingIdWithRange(DateTime? fromDate, DateTime? toDate, string roomIds, int bookingId);
        Task<bool> Post(RoomTypeByDate model);
        Task<bool> Put(RoomTypeByDate model, int? id);
        /// <summary>
        /// Unlike the other deletes, this one takes an extra nullable actionType.
        /// </summary>
        Task<bool> Delete(int? id, int? actionType);
    }
}
