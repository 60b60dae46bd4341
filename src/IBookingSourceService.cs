/*
 * Declares awaitable CRUD for BookingSource; ids are nullable ints and each write returns a bool.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface IBookingSourceService
    {
        Task<BookingSource> Get(int? id);
        Task<IEnumerable<BookingSource>> GetAll();
        Task<bool> Post(BookingSource model);
        Task<bool> Put(BookingSource model, int? id);
        Task<bool> Delete(int? id);
    }
}
