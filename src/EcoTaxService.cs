/*
 * Wraps the EcoTax endpoints as five asynchronous calls over one injected generic client, with the
 * same path pattern as the mapping client: a trailing slash plus a separate id for single-record
 * calls, the bare path for listing and creating.
 */
using CM.Domain;
using Microsoft.Extensions.Options;
using System.Net.Http.Headers;
using System.Web;


namespace CM.ApiClient
{
    public class EcoTaxService: IEcoTaxService
    {
        private readonly IApiClientService<EcoTax> _clientService;

        public EcoTaxService(IApiClientService<EcoTax> clientService)
        {
            _clientService = clientService;
        }
        public async Task<bool> Delete(int? id)
        {
            return await _clientService.Delete("EcoTax/", id);
        }

        public async Task<EcoTax> Get(int? id)
        {
            return await _clientService.Get("EcoTax/", id);
        }

        public async Task<IEnumerable<EcoTax>> GetAll()
        {
            return await _clientService.GetAll("EcoTax");
        }

        public async Task<bool> Post(EcoTax model)
        {
            return await _clientService.Post("EcoTax", model);
        }

        public async Task<bool> Put(EcoTax model, int? id)
        {
            // The model and its id are passed as separate arguments.
            return await _clientService.Put("EcoTax/", model, id);
        }
    }
}
