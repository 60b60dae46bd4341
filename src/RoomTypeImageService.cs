/*
 * Client for RoomTypeImage records under the RoomTypeImages route, delegating create, read,
 * update, delete and list to one typed client. The class keeps no state besides that client, and
 * each method returns the client's result as is.
 */
using CM.Domain;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CM.ApiClient
{
    public class RoomTypeImageService : IRoomTypeImageService
    {
        private readonly IApiClientService<RoomTypeImage> _clientService;
        public RoomTypeImageService(IApiClientService<RoomTypeImage> clientService)
        {
            _clientService = clientService;
        }
        public async Task<bool> Delete(int? id)
        {
            return await _clientService.Delete("RoomTypeImages/", id);
        }
        public async Task<RoomTypeImage> Get(int? id)
        {
            return await _clientService.Get("RoomTypeImages/", id);
        }
        public async Task<IEnumerable<RoomTypeImage>> GetAll()
        {
            return await _clientService.GetAll("RoomTypeImages");
        }
        /// <summary>
        /// Post hands the RoomTypeImage to the client with the bare route and returns the client's
        /// bool result.
        /// </summary>
        public async Task<bool> Post(RoomTypeImage model)
        {
            return await _clientService.Post("RoomTypeImages", model);
        }
        public async Task<bool> Put(RoomTypeImage model, int? id)
        {
            return await _clientService.Put("RoomTypeImages/", model, id);
        }
    }
}
