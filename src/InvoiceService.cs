/*
 * Forwards invoice create, read, update and delete calls, plus a listing of due invoices, to the
 * API through one typed client.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public class InvoiceService : IInvoiceService
    {
        private readonly IApiClientService<Invoice> _clientService;

        public InvoiceService(IApiClientService<Invoice> clientService)
        {
            _clientService = clientService;
        }

        public async Task<bool> Delete(int? id)
        {
            return await _clientService.Delete("Invoices/", id);
        }

        public async Task<Invoice> Get(int? id)
        {
            return await _clientService.Get("Invoices/", id);
        }

        public async Task<IEnumerable<Invoice>> GetAll()
        {
            return await _clientService.GetAll("Invoices");
        }
        public async Task<IEnumerable<Invoice>> GetDueInvoices()
        {
            // Due invoices come from their own endpoint, through the same GetAll call used for the
            // full list.
            return await _clientService.GetAll("Invoices/GetDueInvoices");
        }

        public async Task<Invoice> Post(Invoice model)
        {
            // Goes through PostData rather than Post, so the caller receives the Invoice the
            // server sends back instead of a success flag.
            return await _clientService.PostData("Invoices", model);
        }

        public async Task<bool> Put(Invoice model, int? id)
        {
            return await _clientService.Put("Invoices/", model, id);
        }
    }
}
