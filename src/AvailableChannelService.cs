/*
 * Forwards create, read, update and delete calls for available channels to the shared generic API
 * client under the AvailableChannels route, plus two list queries for subscribed and platform
 * channels. It adds no logic of its own: URL building, headers and response handling are delegated
 * to IApiClientService.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public class AvailableChannelService : IAvailableChannelService
    {
        private readonly IApiClientService<AvailableChannel> _clientService;
        public AvailableChannelService(IApiClientService<AvailableChannel> clientService)
        {
            _clientService = clientService;
        }


        /// <summary>
        /// Single-item routes end with '/' and take the id as a separate argument, while collection
        /// routes such as GetAll's have no trailing slash.
        /// </summary>
        public async Task<bool> Delete(int? id)
        {
            return await _clientService.Delete("AvailableChannels/", id);
        }

        public async Task<AvailableChannel> Get(int? id)
        {
            return await _clientService.Get("AvailableChannels/", id);
        }

        public async Task<IEnumerable<AvailableChannel>> GetAll()
        {
            return await _clientService.GetAll("AvailableChannels");
        }

        /// <summary>
        /// GetAllSubscribed and GetPlatformChannel reuse GetAll with a sub-route, so both return
        /// the same list of AvailableChannel as GetAll.
        /// </summary>
        public async Task<IEnumerable<AvailableChannel>> GetAllSubscribed()
        {
            return await _clientService.GetAll("AvailableChannels/GetAllSubscribed");
        }

        public async Task<IEnumerable<AvailableChannel>> GetPlatformChannel()
        {
            return await _clientService.GetAll("AvailableChannels/GetPlatformChannel");
        }

        public async Task<bool> Post(AvailableChannel model)
        {
            return await _clientService.Post("AvailableChannels", model);
        }

        public async Task<bool> Put(AvailableChannel model, int? id)
        {
            return await _clientService.Put("AvailableChannels/", model, id);
        }
    }
}
