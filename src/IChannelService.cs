/*
 * Declares awaitable CRUD for Channel, and GetAll returns a List rather than an IEnumerable.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface IChannelService
    {
        Task<Channel> Get(int? id);
        Task<List<Channel>> GetAll();
        Task<bool> Post(Channel model);
        Task<bool> Put(Channel model, int? id);
        Task<bool> Delete(int? id);
    }
}
