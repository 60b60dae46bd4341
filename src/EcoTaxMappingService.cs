/*
 * Exposes create, read, update, delete and list calls for eco-tax mappings, each forwarding a path
 * under EcoTaxMapping to one injected generic client. Calls that identify a record pass the id
 * separately after a path ending in a slash, while list and create use the bare path.
 */
using CM.Domain;
using Microsoft.Extensions.Options;
using System.Net.Http.Headers;
using System.Web;


namespace CM.ApiClient
{
    public class EcoTaxMappingService: IEcoTaxMappingService
    {
        private readonly IApiClientService<EcoTaxMapping> _clientService;

        public EcoTaxMappingService(IApiClientService<EcoTaxMapping> clientService)
        {
            _clientService = clientService;
        }
        public async Task<bool> Delete(int? id)
        {
            return await _clientService.Delete("EcoTaxMapping/", id);
        }

        public async Task<EcoTaxMapping> Get(int? id)
        {
            return await _clientService.Get("EcoTaxMapping/", id);
        }

        public async Task<IEnumerable<EcoTaxMapping>> GetAll()
        {
            return await _clientService.GetAll("EcoTaxMapping");
        }

        public async Task<bool> Post(EcoTaxMapping model)
        {
            // Returns only a success flag, not the stored mapping.
            return await _clientService.Post("EcoTaxMapping", model);
        }

        public async Task<bool> Put(EcoTaxMapping model, int? id)
        {
            return await _clientService.Put("EcoTaxMapping/", model, id);
        }
    }
}
