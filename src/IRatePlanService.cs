/*
 * Declares asynchronous rate plan operations over two shapes. RatePlan entities serve the CRUD
 * calls, and VwRatePlan view rows serve lookups by id with a plan name or plan id.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface IRatePlanService
    {
        Task<RatePlan> Get(int? id);
        Task<VwRatePlan> GetRatePlanVwByIdAndPlan(int? id, string planName);
        Task<VwRatePlan> GetRatePlanVwByIdAndPlanId(int? id, int? planId);
        Task<IEnumerable<VwRatePlan>> GetRatePlanVw(int? id);
        Task<IEnumerable<RatePlan>> GetAll();
        Task<IEnumerable<RatePlanForDropDown>> GetAllForDropDown(int tenantId);
        Task<IEnumerable<VwRatePlan>> GetRatePlansFromView();
        Task<RatePlan> Post(RatePlan model);
        Task<bool> Put(RatePlan model, int? id);
        Task<bool> Delete(int? id);
        /// <summary>
        /// Returns a bare int for the tenant rather than a RatePlan.
        /// </summary>
        Task<int> GetDefaultRatePlan(int tenantId);
    }
}
