/*
 * Forwards create, read, update and delete calls for policy types to the API through one typed
 * client, passing the record id and model through unchanged.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public class PolicyTypeService : IPolicyTypeService
    {
        private readonly IApiClientService<PolicyType> _clientService;

        public PolicyTypeService(IApiClientService<PolicyType> clientService)
        {
            _clientService = clientService;
        }

        public async Task<bool> Delete(int? id)
        {
            return await _clientService.Delete("PolicyTypes/", id);
        }

        public async Task<PolicyType> Get(int? id)
        {
            return await _clientService.Get("PolicyTypes/", id);
        }

        public async Task<IEnumerable<PolicyType>> GetAll()
        {
            return await _clientService.GetAll("PolicyTypes");
        }

        public async Task<bool> Post(PolicyType model)
        {
            // Returns the client's success flag, not the stored record.
            return await _clientService.Post("PolicyTypes", model);
        }

        public async Task<bool> Put(PolicyType model, int? id)
        {
            return await _clientService.Put("PolicyTypes/", model, id);
        }
    }
}
