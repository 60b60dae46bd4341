/*
 * Declares asynchronous read, create, update and delete operations for RestrictionPlan records.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface IRestrictionPlanService
    {
        Task<RestrictionPlan> Get(int? id);
        Task<IEnumerable<RestrictionPlan>> GetAll();
        Task<bool> Post(RestrictionPlan model);
        Task<bool> Put(RestrictionPlan model, int? id);
        Task<bool> Delete(int? id);
    }
}
