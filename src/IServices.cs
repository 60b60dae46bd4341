/*
 * Declares asynchronous read, create, update and delete operations for Service records.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface IServices
    {
        Task<Service> Get(int? id);
        Task<IEnumerable<Service>> GetAll();
        Task<bool> Post(Service model);
        Task<bool> Put(Service model, int? id);
        Task<bool> Delete(int? id);
    }
}
