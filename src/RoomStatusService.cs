/*
 * Client for RoomStatus records under the RoomStatus route, passing create, read, update, delete
 * and list calls to one injected client. Calls that name a record pass the route with a trailing
 * slash plus the id, while list and create pass the bare route.
 */
using CM.Domain;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CM.ApiClient
{
    public class RoomStatusService : IRoomStatusService
    {
        private readonly IApiClientService<RoomStatus> _clientService;
        public RoomStatusService(IApiClientService<RoomStatus> clientService)
        {
            _clientService = clientService;
        }
        public async Task<bool> Delete(int? id)
        {
            return await _clientService.Delete("RoomStatus/", id);
        }
        public async Task<RoomStatus> Get(int? id)
        {
            return await _clientService.Get("RoomStatus/", id);
        }
        public async Task<IEnumerable<RoomStatus>> GetAll()
        {
            return await _clientService.GetAll("RoomStatus");
        }
        public async Task<bool> Post(RoomStatus model)
        {
            return await _clientService.Post("RoomStatus", model);
        }
        public async Task<bool> Put(RoomStatus model, int? id)
        {
            return await _clientService.Put("RoomStatus/", model, id);
        }
    }
}
