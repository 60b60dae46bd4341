/*
 * Declares awaitable CRUD for PropertyImage; writes report success as a bool.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface IPropertyImageService
    {
        Task<PropertyImage> Get(int? id);
        Task<IEnumerable<PropertyImage>> GetAll();
        Task<bool> Post(PropertyImage model);
        Task<bool> Put(PropertyImage model, int? id);
        Task<bool> Delete(int? id);
    }
}
