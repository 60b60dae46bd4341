/*
 * Declares awaitable CRUD for BookingType, taking nullable int ids and returning a bool from each
 * write.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface IBookingTypeService
    {
        Task<BookingType> Get(int? id);
        Task<IEnumerable<BookingType>> GetAll();
        Task<bool> Post(BookingType model);
        Task<bool> Put(BookingType model, int? id);
        Task<bool> Delete(int? id);
    }
}
