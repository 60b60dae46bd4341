/*
 * Declares asynchronous mapping operations. Post takes a RoomTypeServiceMappingModel while Put
 * takes the entity, and GetAll requires an int id.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface IRoomTypeServiceMappingService
    {
        Task<RoomTypeServiceMapping> Get(int? id);
        Task<IEnumerable<RoomTypeServiceMapping>> GetAll(int id);
        Task<bool> Post(RoomTypeServiceMappingModel model);
        Task<bool> Put(RoomTypeServiceMapping model, int? id);
        Task<bool> Delete(int? id);
    }
}
