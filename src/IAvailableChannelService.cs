/*
 * Declares asynchronous fetch, list, create, update and delete calls for AvailableChannel records,
 * plus subscribed-only and platform-channel lists.
 */
using CM.Domain;

namespace CM.ApiClient;
public interface IAvailableChannelService
{
    Task<AvailableChannel> Get(int? id);
    Task<IEnumerable<AvailableChannel>> GetAll();
    Task<IEnumerable<AvailableChannel>> GetAllSubscribed();
    Task<IEnumerable<AvailableChannel>> GetPlatformChannel();
    Task<bool> Post(AvailableChannel model);
    Task<bool> Put(AvailableChannel model, int? id);
    Task<bool> Delete(int? id);
}
