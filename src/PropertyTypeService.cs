/*
 * Wraps the generic API client for property types, sending each create, read, update and delete
 * call to a route under "PropertyTypes". Routes that take an id carry a trailing slash, and the id
 * goes in as a separate argument.
 */
using CM.Domain;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CM.ApiClient
{
    public class PropertyTypeService : IPropertyTypeService
    {
        IApiClientService<PropertyType> _clientService;
        public PropertyTypeService(IApiClientService<PropertyType> clientService)
        {
            _clientService = clientService;
        }
        public async Task<bool> Delete(int? id)
        {
            return await _clientService.Delete("PropertyTypes/", id);
        }

        public async Task<PropertyType> Get(int? id)
        {
            return await _clientService.Get("PropertyTypes/", id);
        }

        public async Task<IEnumerable<PropertyType>> GetAll()
        {
            return await _clientService.GetAll("PropertyTypes");
        }

        /// <summary>
        /// Creation uses Post rather than PostData, so the caller learns only whether it succeeded,
        /// not the created record or its id.
        /// </summary>
        public async Task<bool> Post(PropertyType model)
        {
            return await _clientService.Post("PropertyTypes", model);
        }

        public async Task<bool> Put(PropertyType model, int? id)
        {
            return await _clientService.Put("PropertyTypes/", model, id);
        }
    }
}
