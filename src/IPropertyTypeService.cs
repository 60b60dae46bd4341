/*
 * Declares asynchronous read, create, update and delete operations for PropertyType records; the
 * three writes each report a bool.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface IPropertyTypeService
    {
        Task<PropertyType> Get(int? id);
        Task<IEnumerable<PropertyType>> GetAll();
        Task<bool> Post(PropertyType model);
        Task<bool> Put(PropertyType model, int? id);
        Task<bool> Delete(int? id);
    }
}
