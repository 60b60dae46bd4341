/*
 * Maps property operations onto API routes under "Properties" and hands every call to one of two
 * injected generic clients. Full Property records go through the first client. The dropdown list
 * uses a second client typed to the lighter PropertyDropDown shape. Routes that take an id end in
 * a slash, and the id is passed as a separate argument.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public class PropertyService : IPropertyService
    {
        private readonly IApiClientService<Property> _clientService;
        private readonly IApiClientService<PropertyDropDown> _propertyDropDownService;
        public PropertyService(IApiClientService<Property> clientService, IApiClientService<PropertyDropDown> propertyDropDownService)
        {
            _clientService = clientService;
            _propertyDropDownService = propertyDropDownService;
        }

        public async Task<bool> Delete(int? id)
        {
            return await _clientService.Delete("Properties/", id);
        }

        public async Task<Property> Get(int? id)
        {
            return await _clientService.Get("Properties/", id);
        }

        public async Task<IEnumerable<Property>> GetAll()
        {
            return await _clientService.GetAll("Properties");
        }

        /// <summary>
        /// Uses the dropdown client, so the reply is read as PropertyDropDown items rather than
        /// full properties.
        /// </summary>
        public async Task<List<PropertyDropDown>> GetPropertiesDropDown()
        {
            return await _propertyDropDownService.GetAll("Properties/GetPropertiesDropDown");
        }

        /// <summary>
        /// PostData hands back the created Property, whereas Put and Delete only report success as
        /// a bool.
        /// </summary>
        public async Task<Property> Post(Property model)
        {
            return await _clientService.PostData("Properties", model);
        }

        public async Task<bool> Put(Property model, int? id)
        {
            return await _clientService.Put("Properties/", model, id);
        }
    }
}
