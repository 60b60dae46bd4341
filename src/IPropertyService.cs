/*
 * Declares asynchronous operations on Property records: single and full reads, a dropdown list,
 * create, update and delete.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface IPropertyService
    {
        Task<Property> Get(int? id);
        Task<IEnumerable<Property>> GetAll();
        Task<List<PropertyDropDown>> GetPropertiesDropDown();
        Task<Property> Post(Property model);
        Task<bool> Put(Property model, int? id);
        Task<bool> Delete(int? id);
    }
}
