/*
 * Declares asynchronous read, create, update and delete operations for RoomStatus records.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface IRoomStatusService
    {
        Task<RoomStatus> Get(int? id);
        Task<IEnumerable<RoomStatus>> GetAll();
        Task<bool> Post(RoomStatus model);
        Task<bool> Put(RoomStatus model, int? id);
        Task<bool> Delete(int? id);
    }
}
