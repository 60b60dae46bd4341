/*
 * Declares awaitable CRUD for PropertyChannelMapping; Put takes the model and a nullable id.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface IPropertyChannelMappingService
    {
        Task<PropertyChannelMapping> Get(int? id);
        Task<IEnumerable<PropertyChannelMapping>> GetAll();
        Task<bool> Post(PropertyChannelMapping model);
        Task<bool> Put(PropertyChannelMapping model, int? id);
        Task<bool> Delete(int? id);
    }
}
