/*
 * Forwards invoice detail operations to the API through two clients. One handles the InvoiceDetail
 * records used by the create, read, update and delete calls. The other returns the VwInvoiceDetail
 * rows for the current-month read. Each method is a single awaited call.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public class InvoiceDetailService : IInvoiceDetailService
    {
        private readonly IApiClientService<InvoiceDetail> _clientService;
        private readonly IApiClientService<VwInvoiceDetail> _vwInvoiceDetailService;

        public InvoiceDetailService(IApiClientService<InvoiceDetail> clientService, IApiClientService<VwInvoiceDetail> vwInvoiceDetailService)
        {
            _clientService = clientService;
            _vwInvoiceDetailService = vwInvoiceDetailService;
        }

        public async Task<bool> Delete(int? id)
        {
            return await _clientService.Delete("InvoiceDetails/", id);
        }
        /// <summary>
        /// Uses the same client and Delete call as Delete, but the endpoint differs and the id
        /// passed here is an invoice id, not a detail id.
        /// </summary>
        public async Task<bool> DeleteByInvoiceId(int? id)
        {
            return await _clientService.Delete("InvoiceDetails/DeleteInvoiceDetailByInvoiceId/", id);
        }

        public async Task<InvoiceDetail> Get(int? id)
        {
            return await _clientService.Get("InvoiceDetails/", id);
        }

        public async Task<IEnumerable<VwInvoiceDetail>> GetInvoiceDetailsForCurrentMonth(int? id)
        {
            // The id goes to the view client's GetEnumerable, so the result is a sequence of view
            // rows rather than one record.
            return await _vwInvoiceDetailService.GetEnumerable("InvoiceDetails/GetInvoiceDetailsForCurrentMonth/", id);
        }

        public async Task<IEnumerable<InvoiceDetail>> GetAll()
        {
            return await _clientService.GetAll("InvoiceDetails");
        }

        public async Task<bool> Post(InvoiceDetail model)
        {
            return await _clientService.Post("InvoiceDetails", model);
        }

        public async Task<bool> Put(InvoiceDetail model, int? id)
        {
            return await _clientService.Put("InvoiceDetails/", model, id);
        }
    }
}
