/*
 * Forwards create, read, update and delete calls for property channel mappings to the API through
 * one typed client. Single-record calls use the "PropertyChannelMappings/" path with an id. The
 * list and create calls use the path without the trailing slash.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public class PropertyChannelMappingService : IPropertyChannelMappingService
    {
        private readonly IApiClientService<PropertyChannelMapping> _clientService;

        public PropertyChannelMappingService(IApiClientService<PropertyChannelMapping> clientService)
        {
            _clientService = clientService;
        }

        public async Task<bool> Delete(int? id)
        {
            return await _clientService.Delete("PropertyChannelMappings/", id);
        }

        public async Task<PropertyChannelMapping> Get(int? id)
        {
            return await _clientService.Get("PropertyChannelMappings/", id);
        }

        public async Task<IEnumerable<PropertyChannelMapping>> GetAll()
        {
            return await _clientService.GetAll("PropertyChannelMappings");
        }

        public async Task<bool> Post(PropertyChannelMapping model)
        {
            return await _clientService.Post("PropertyChannelMappings", model);
        }

        public async Task<bool> Put(PropertyChannelMapping model, int? id)
        {
            // The update passes the id alongside the model instead of reading it from the model.
            return await _clientService.Put("PropertyChannelMappings/", model, id);
        }
    }
}
