/*
 * Forwards create, read, update and delete calls for property images to the API through one typed
 * client. Each method is one awaited call, with no state besides that client.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public class PropertyImageService : IPropertyImageService
    {
        private readonly IApiClientService<PropertyImage> _clientService;

        public PropertyImageService(IApiClientService<PropertyImage> clientService)
        {
            _clientService = clientService;
        }

        public async Task<bool> Delete(int? id)
        {
            return await _clientService.Delete("PropertyImages/", id);
        }

        public async Task<PropertyImage> Get(int? id)
        {
            return await _clientService.Get("PropertyImages/", id);
        }

        public async Task<IEnumerable<PropertyImage>> GetAll()
        {
            return await _clientService.GetAll("PropertyImages");
        }

        public async Task<bool> Post(PropertyImage model)
        {
            // Create posts the model to the collection path and returns only the client's success
            // flag.
            return await _clientService.Post("PropertyImages", model);
        }

        public async Task<bool> Put(PropertyImage model, int? id)
        {
            return await _clientService.Put("PropertyImages/", model, id);
        }
    }
}
