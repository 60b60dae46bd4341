/*
 * Forwards create, read, update and delete calls for payment methods to the API through one typed
 * client. Each method is a single awaited call that passes its path, id or model straight through.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public class PaymentMethodService : IPaymentMethodService
    {
        private readonly IApiClientService<PaymentMethod> _clientService;

        public PaymentMethodService(IApiClientService<PaymentMethod> clientService)
        {
            _clientService = clientService;
        }

        public async Task<bool> Delete(int? id)
        {
            // The id stays nullable and is handed to the client unchanged.
            return await _clientService.Delete("PaymentMethods/", id);
        }

        public async Task<PaymentMethod> Get(int? id)
        {
            return await _clientService.Get("PaymentMethods/", id);
        }

        public async Task<IEnumerable<PaymentMethod>> GetAll()
        {
            return await _clientService.GetAll("PaymentMethods");
        }

        public async Task<bool> Post(PaymentMethod model)
        {
            return await _clientService.Post("PaymentMethods", model);
        }

        public async Task<bool> Put(PaymentMethod model, int? id)
        {
            return await _clientService.Put("PaymentMethods/", model, id);
        }
    }
}
