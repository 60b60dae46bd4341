/*
 * Declares asynchronous read, create, update and delete operations for TenantDetails records.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface ITenantDetailsService
    {
        Task<TenantDetails> Get(int? id);
        Task<IEnumerable<TenantDetails>> GetAll();
        Task<bool> Post(TenantDetails model);
        Task<bool> Put(TenantDetails model, int? id);
        Task<bool> Delete(int? id);
    }
}
