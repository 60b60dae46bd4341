/*
 * Forwards rate plan detail operations to "RatePlanDetails" routes through one generic client.
 * Besides create, read, update and delete by detail id, two routes act on all details of a rate
 * plan and take that plan's id instead.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public class RatePlanDetailService : IRatePlanDetailService
    {
        private readonly IApiClientService<RatePlanDetail> _clientService;

        public RatePlanDetailService(IApiClientService<RatePlanDetail> clientService)
        {
            _clientService = clientService;
        }

        public async Task<bool> Delete(int? id)
        {
            return await _clientService.Delete("RatePlanDetails/", id);
        }

        /// <summary>
        /// Here id is a rate plan id, not a detail id, so one call may remove several details.
        /// </summary>
        public async Task<bool> DeleteRatePlanDetailByRatePlanId(int? id)
        {
            return await _clientService.Delete("RatePlanDetails/DeleteRatePlanDetailByRatePlanId/", id);
        }

        public async Task<RatePlanDetail> Get(int? id)
        {
            return await _clientService.Get("RatePlanDetails/", id);
        }

        /// <summary>
        /// GetEnumerable reads every detail whose rate plan matches the given id, while Get above
        /// returns a single record.
        /// </summary>
        public async Task<IEnumerable<RatePlanDetail>> GetRatePlanDetailByRatePlanId(int? id)
        {
            return await _clientService.GetEnumerable("RatePlanDetails/GetRatePlanDetailByRatePlanId/", id);
        }

        public async Task<IEnumerable<RatePlanDetail>> GetAll()
        {
            return await _clientService.GetAll("RatePlanDetails");
        }

        public async Task<bool> Post(RatePlanDetail model)
        {
            return await _clientService.Post("RatePlanDetails", model);
        }

        public async Task<bool> Put(RatePlanDetail model, int? id)
        {
            return await _clientService.Put("RatePlanDetails/", model, id);
        }
    }
}
