/*
 * Sends rate plan requests to "RatePlans" routes through three clients: one for RatePlan records,
 * one for the VwRatePlan view shape and one for the lighter dropdown shape. Writes and plain
 * lookups use the record client. View queries read through the view client. Tenant-scoped dropdown
 * and default lookups go through the dropdown client, with the tenant id concatenated into the
 * path.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public class RatePlanService : IRatePlanService
    {
        private readonly IApiClientService<RatePlan> _clientService;
        private readonly IApiClientService<RatePlanForDropDown> _ratePlanForDropDownService;
        private readonly IApiClientService<VwRatePlan> _clientVwService;

        public RatePlanService(IApiClientService<RatePlan> clientService, IApiClientService<VwRatePlan> clientVwService, IApiClientService<RatePlanForDropDown> ratePlanForDropDownService)
        {
            _clientService = clientService;
            _clientVwService = clientVwService;
            _ratePlanForDropDownService = ratePlanForDropDownService;
        }

        public async Task<bool> Delete(int? id)
        {
            return await _clientService.Delete("RatePlans/", id);
        }

        public async Task<RatePlan> Get(int? id)
        {
            return await _clientService.Get("RatePlans/", id);
        }

        public async Task<IEnumerable<VwRatePlan>> GetRatePlanVw(int? id)
        {
            return await _clientVwService.GetEnumerable("RatePlans/GetRatePlanVw/", id);
        }
        

        /// <summary>
        /// The plan name becomes a path segment ahead of the id, e.g. "Standard" and 7 give the
        /// prefix "RatePlans/GetRatePlanVwByIdAndPlan/Standard/" with 7 passed separately.
        /// </summary>
        public async Task<VwRatePlan> GetRatePlanVwByIdAndPlan(int? id, string planName)
        {
            return await _clientVwService.Get("RatePlans/GetRatePlanVwByIdAndPlan/" + planName + "/",id);
        }
        /// <summary>
        /// A null planId concatenates as an empty string, which leaves
        /// "RatePlans/GetRatePlanVwByIdAndPlanId//" as the prefix.
        /// </summary>
        public async Task<VwRatePlan> GetRatePlanVwByIdAndPlanId(int? id, int? planId)
        {
            return await _clientVwService.Get("RatePlans/GetRatePlanVwByIdAndPlanId/"+ planId + "/",id);
        }

        public async Task<IEnumerable<RatePlan>> GetAll()
        {
            return await _clientService.GetAll("RatePlans");
        }

        public async Task<IEnumerable<VwRatePlan>> GetRatePlansFromView()
        {
            return await _clientVwService.GetAll("RatePlans/GetRatePlansFromView");
        }

        public async Task<RatePlan> Post(RatePlan model)
        {
            return await _clientService.PostData("RatePlans", model);
        }

        public async Task<bool> Put(RatePlan model, int? id)
        {
            return await _clientService.Put("RatePlans/", model, id);
        }

        public async Task<IEnumerable<RatePlanForDropDown>> GetAllForDropDown(int tenantId)
        {
            return await _ratePlanForDropDownService.GetAll("RatePlans/GetRatePlansForDropdown/" + tenantId.ToString());
        }

        /// <summary>
        /// The endpoint answers with a list, and the method takes the Id of its first entry. It
        /// returns 0 when the list is empty, so callers treat 0 as no default plan.
        /// </summary>
        public async Task<int> GetDefaultRatePlan(int tenantId)
        {
            var ratePlans = await _ratePlanForDropDownService.GetAll("RatePlans/GetDefaultRatePlan/" + tenantId.ToString());
            if(ratePlans.Any())
            {
                return ratePlans.FirstOrDefault().Id;
            }
            return 0;
        }
    }
}
