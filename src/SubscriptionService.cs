/*
 * Client for Subscription records under the Subscriptions route, passing create, read, update,
 * delete and list to one typed client. Delete, Post and Put return the client's bool, Get returns
 * a single Subscription for the id, and GetAll returns the full sequence.
 */
using CM.Domain;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CM.ApiClient
{
    public class SubscriptionService : ISubscriptionService
    {
        private readonly IApiClientService<Subscription> _clientService;
        public SubscriptionService(IApiClientService<Subscription> clientService)
        {
            _clientService = clientService;
        }
        public async Task<bool> Delete(int? id)
        {
            return await _clientService.Delete("Subscriptions/", id);
        }
        public async Task<Subscription> Get(int? id)
        {
            return await _clientService.Get("Subscriptions/", id);
        }
        public async Task<IEnumerable<Subscription>> GetAll()
        {
            return await _clientService.GetAll("Subscriptions");
        }
        public async Task<bool> Post(Subscription model)
        {
            return await _clientService.Post("Subscriptions", model);
        }
        public async Task<bool> Put(Subscription model, int? id)
        {
            return await _clientService.Put("Subscriptions/", model, id);
        }
    }
}
