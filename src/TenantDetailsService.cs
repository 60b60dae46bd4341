/*
 * Reads and writes TenantDetails records through the Tenants route, so the route name and the
 * model type differ. All five operations go to one injected client, with id-bearing calls using
 * the slash-terminated route and list and create using the bare one.
 */
using CM.Domain;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CM.ApiClient
{
    public class TenantDetailsService : ITenantDetailsService
    {
        private readonly IApiClientService<TenantDetails> _clientService;
        public TenantDetailsService(IApiClientService<TenantDetails> clientService)
        {
            _clientService = clientService;
        }
        public async Task<bool> Delete(int? id)
        {
            return await _clientService.Delete("Tenants/", id);
        }
        public async Task<TenantDetails> Get(int? id)
        {
            return await _clientService.Get("Tenants/", id);
        }
        public async Task<IEnumerable<TenantDetails>> GetAll()
        {
            return await _clientService.GetAll("Tenants");
        }
        public async Task<bool> Post(TenantDetails model)
        {
            return await _clientService.Post("Tenants", model);
        }
        public async Task<bool> Put(TenantDetails model, int? id)
        {
            return await _clientService.Put("Tenants/", model, id);
        }
    }
}
