/*
 * Client for mappings between room types and services under the RoomTypeServiceMappings route. Two
 * typed clients share the work: creation posts a RoomTypeServiceMappingModel through the model
 * client, while reads, updates and deletes use the RoomTypeServiceMapping entity client.
 */
using CM.Domain;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CM.ApiClient
{
    public class RoomTypeServiceMappingService(IApiClientService<RoomTypeServiceMapping> clientService, IApiClientService<RoomTypeServiceMappingModel> mappingModelService) : IRoomTypeServiceMappingService
    {
        /// <summary>
        /// The primary constructor parameters are copied into read-only fields, and the methods use
        /// those fields.
        /// </summary>
        private readonly IApiClientService<RoomTypeServiceMapping> _clientService = clientService;
        private readonly IApiClientService<RoomTypeServiceMappingModel> _mappingModelService = mappingModelService;

        public async Task<bool> Delete(int? id)
        {
            return await _clientService.Delete("RoomTypeServiceMappings/", id);
        }

        public async Task<RoomTypeServiceMapping> Get(int? id)
        {
            return await _clientService.Get("RoomTypeServiceMappings/", id);
        }

        public async Task<IEnumerable<RoomTypeServiceMapping>> GetAll(int id)
        {
            // The room type id is a non-nullable int appended to the path, so listing needs a
            // concrete id; 7 gives GetAllServiceByRoomType/7.
            return await _clientService.GetAll("RoomTypeServiceMappings/GetAllServiceByRoomType/" + id);
        }

        public async Task<bool> Post(RoomTypeServiceMappingModel model)
        {
            return await _mappingModelService.Post("RoomTypeServiceMappings", model);
        }

        public async Task<bool> Put(RoomTypeServiceMapping model, int? id)
        {
            return await _clientService.Put("RoomTypeServiceMappings/", model, id);
        }
    }
}
