/*
 * Declares awaitable CRUD for CancelationPolicy; Put takes the model plus a separate nullable id.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface ICancelationPolicyService
    {
        Task<CancelationPolicy> Get(int? id);
        Task<IEnumerable<CancelationPolicy>> GetAll();
        Task<bool> Post(CancelationPolicy model);
        Task<bool> Put(CancelationPolicy model, int? id);
        Task<bool> Delete(int? id);
    }
}
