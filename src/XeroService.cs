/*
 * Reads and saves a XeroConfig through the Xero routes of a remote API using one injected client.
 */
using CM.Domain;
using System.Threading.Tasks;

namespace CM.ApiClient
{
    public class XeroService : IXeroService
    {
        private readonly IApiClientService<XeroConfig> _clientService;

        public XeroService(IApiClientService<XeroConfig> clientService)
        {
            _clientService = clientService;
        }

        public async Task<XeroConfig> GetXeroConfig()
        {
            return await _clientService.Get("Xero/GetXeroConfig");
        }

        /// <summary>
        /// Uses Post rather than PostData, so the caller gets only a success bool and not the
        /// stored config back.
        /// </summary>
        public async Task<bool> UpdateToken(XeroConfig xeroConfig)
        {
            return await _clientService.Post("Xero/UpdateToken", xeroConfig);
        }
    }
}
