/*
 * Advance-payment client that forwards each call to the injected generic client service with a
 * fixed route and returns its result unchanged. Routes ending in a slash are the ones where the
 * client service appends the id.
 */
using CM.Domain;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CM.ApiClient
{
    public class AdvancePaymentsService : IAdvancePaymentsService
    {
        private readonly IApiClientService<AdvancePayment> _clientService;
        public AdvancePaymentsService(IApiClientService<AdvancePayment> clientService)
        {
            _clientService = clientService;
        }

        /// <summary>
        /// With ApiClientService the id is appended even when null, so Delete(null) targets the
        /// bare AdvancePayments/ route.
        /// </summary>
        public async Task<bool> Delete(int? id)
        {
            return await _clientService.Delete("AdvancePayments/", id);
        }

        /// <summary>
        /// A null or non-positive id makes ApiClientService request the bare route rather than one
        /// item.
        /// </summary>
        public async Task<AdvancePayment> Get(int? id)
        {
            return await _clientService.Get("AdvancePayments/", id);
        }

        public async Task<AdvancePayment> GetByUserId(int? id)
        {
            return await _clientService.Get("AdvancePayments/GetAdvancePaymentByUserId/", id);
        }

        public async Task<IEnumerable<AdvancePayment>> GetAll()
        {
            return await _clientService.GetAll("AdvancePayments");
        }

        public async Task<bool> Post(AdvancePayment model)
        {
            return await _clientService.Post("AdvancePayments", model);
        }

        public async Task<bool> Put(AdvancePayment model, int? id)
        {
            return await _clientService.Put("AdvancePayments/", model, id);
        }
    }
}
