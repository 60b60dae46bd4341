/*
 * Declares awaitable CRUD for PolicyType, keyed by nullable ints.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface IPolicyTypeService
    {
        Task<PolicyType> Get(int? id);
        Task<IEnumerable<PolicyType>> GetAll();
        Task<bool> Post(PolicyType model);
        Task<bool> Put(PolicyType model, int? id);
        Task<bool> Delete(int? id);
    }
}
