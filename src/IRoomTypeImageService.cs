/*
 * Declares asynchronous read, create, update and delete operations for RoomTypeImage records.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface IRoomTypeImageService
    {
        Task<RoomTypeImage> Get(int? id);
        Task<IEnumerable<RoomTypeImage>> GetAll();
        Task<bool> Post(RoomTypeImage model);
        Task<bool> Put(RoomTypeImage model, int? id);
        Task<bool> Delete(int? id);
    }
}
