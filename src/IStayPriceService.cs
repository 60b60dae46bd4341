/*
 * Declares asynchronous stay price operations: Get returns a list, and Post saves a list under one
 * bookingId.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface IStayPriceService
    {
        Task<IEnumerable<StayPrice>> Get(int? id);
        Task<IEnumerable<StayPrice>> GetAll();
        Task<bool> Post(List<StayPrice> model, int bookingId);
        Task<bool> Put(StayPrice model, int? id);
        Task<bool> Delete(int? id);
    }
}
