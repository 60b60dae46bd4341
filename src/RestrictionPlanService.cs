/*
 * Every method forwards to the one injected generic client and returns its awaited result
 * unchanged. Get, Put and Delete pass the route with a trailing slash together with the id, while
 * GetAll and Post use the bare collection route.
 */
using CM.Domain;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CM.ApiClient
{
    /// <summary>
    /// Plain CRUD wrapper for restriction plans over the generic client.
    /// </summary>
    public class RestrictionPlanService : IRestrictionPlanService
    {
        /// <summary>
        /// Set once in the constructor and shared by every method.
        /// </summary>
        private readonly IApiClientService<RestrictionPlan> _clientService;
        public RestrictionPlanService(IApiClientService<RestrictionPlan> clientService)
        {
            _clientService = clientService; 
        }
        public async Task<bool> Delete(int? id)
        {
            // The nullable id is passed on unchecked, so a null reaches the client as is.
            return await _clientService.Delete("RestrictionPlans/", id);
        }

        public async Task<RestrictionPlan> Get(int? id)
        {
            return await _clientService.Get("RestrictionPlans/", id);
        }

        public async Task<IEnumerable<RestrictionPlan>> GetAll()
        {
            return await _clientService.GetAll("RestrictionPlans");
        }

        /// <summary>
        /// Returns only success; the created id is not returned.
        /// </summary>
        public async Task<bool> Post(RestrictionPlan model)
        {
            return await _clientService.Post("RestrictionPlans", model);
        }

        public async Task<bool> Put(RestrictionPlan model, int? id)
        {
            // The id is passed separately from the model rather than read from it.
            return await _clientService.Put("RestrictionPlans/", model, id);
        }
    }
}
