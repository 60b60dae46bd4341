/*
 * Forwards create, read, update and delete calls for property invoice info records to the API
 * through one typed client, using the "PropertyInvoiceInfoes" route for every call.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public class PropertyInvoiceInfoService : IPropertyInvoiceInfoService
    {
        private readonly IApiClientService<PropertyInvoiceInfo> _clientService;

        public PropertyInvoiceInfoService(IApiClientService<PropertyInvoiceInfo> clientService)
        {
            _clientService = clientService;
        }

        public async Task<bool> Delete(int? id)
        {
            // Delete, Get and Put add a trailing slash to the route and pass the nullable id
            // separately.
            return await _clientService.Delete("PropertyInvoiceInfoes/", id);
        }

        public async Task<PropertyInvoiceInfo> Get(int? id)
        {
            return await _clientService.Get("PropertyInvoiceInfoes/", id);
        }

        public async Task<IEnumerable<PropertyInvoiceInfo>> GetAll()
        {
            return await _clientService.GetAll("PropertyInvoiceInfoes");
        }

        public async Task<bool> Post(PropertyInvoiceInfo model)
        {
            return await _clientService.Post("PropertyInvoiceInfoes", model);
        }

        public async Task<bool> Put(PropertyInvoiceInfo model, int? id)
        {
            return await _clientService.Put("PropertyInvoiceInfoes/", model, id);
        }
    }
}
