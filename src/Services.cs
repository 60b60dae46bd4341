/*
 * Client for Service records under the Services route, forwarding create, read, update, delete and
 * list calls to one typed client. The class is named Services while the record type is Service, so
 * GetAll returns a sequence of Service.
 */
using CM.Domain;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CM.ApiClient
{
    public class Services : IServices
    {
        private readonly IApiClientService<Service> _clientService;
        public Services(IApiClientService<Service> clientService)
        {
            _clientService = clientService;
        }
        public async Task<bool> Delete(int? id)
        {
            return await _clientService.Delete("Services/", id);
        }

        public async Task<Service> Get(int? id)
        {
            return await _clientService.Get("Services/", id);
        }

        public async Task<IEnumerable<Service>> GetAll()
        {
            return await _clientService.GetAll("Services");
        }

        public async Task<bool> Post(Service model)
        {
            return await _clientService.Post("Services", model);
        }

        public async Task<bool> Put(Service model, int? id)
        {
            return await _clientService.Put("Services/", model, id);
        }
    }
}
