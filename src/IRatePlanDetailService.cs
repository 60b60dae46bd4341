/*
 * Declares asynchronous RatePlanDetail operations. Single-row Get, Post, Put and Delete sit beside
 * a list read and a bulk delete, both keyed by a nullable id.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface IRatePlanDetailService
    {
        Task<RatePlanDetail> Get(int? id);
        Task<IEnumerable<RatePlanDetail>> GetRatePlanDetailByRatePlanId(int? id);
        Task<IEnumerable<RatePlanDetail>> GetAll();
        Task<bool> Post(RatePlanDetail model);
        Task<bool> Put(RatePlanDetail model, int? id);
        Task<bool> Delete(int? id);
        Task<bool> DeleteRatePlanDetailByRatePlanId(int? id);
    }
}
