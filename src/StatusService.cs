/*
 * Client for Status records under the Status route, handing create, read, update, delete and list
 * to one typed client. Methods that take an id pass the slash-terminated route and the id
 * separately, and each returns the client's result unchanged.
 */
using CM.Domain;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CM.ApiClient
{
    public class StatusService : IStatusService
    {
        private readonly IApiClientService<Status> _clientService;
        public StatusService(IApiClientService<Status> clientService)
        {
            _clientService = clientService;
        }
        public async Task<bool> Delete(int? id)
        {
            return await _clientService.Delete("Status/", id);
        }
        public async Task<Status> Get(int? id)
        {
            return await _clientService.Get("Status/", id);
        }
        public async Task<IEnumerable<Status>> GetAll()
        {
            return await _clientService.GetAll("Status");
        }
        public async Task<bool> Post(Status model)
        {
            return await _clientService.Post("Status", model);
        }
        public async Task<bool> Put(Status model, int? id)
        {
            return await _clientService.Put("Status/", model, id);
        }
    }
}
