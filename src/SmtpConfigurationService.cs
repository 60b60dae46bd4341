/*
 * Forwards create, read, update, delete and list of SmtpConfig records to one typed client and
 * holds nothing but that client. Single-record calls pass the route with a trailing slash and the
 * id, while list and create use the bare route.
 */
using CM.Domain;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CM.ApiClient
{
    /// <summary>
    /// Client for mail server settings stored under the SmtpConfigs route.
    /// </summary>
    public class SmtpConfigurationService : ISmtpConfigurationService
    {
        /// <summary>
        /// The client is typed to SmtpConfig, so replies are read as SmtpConfig records.
        /// </summary>
        private readonly IApiClientService<SmtpConfig> _clientService;
        public SmtpConfigurationService(IApiClientService<SmtpConfig> clientService)
        {
            _clientService = clientService;
        }
        public async Task<bool> Delete(int? id)
        {
            return await _clientService.Delete("SmtpConfigs/", id);
        }
        public async Task<SmtpConfig> Get(int? id)
        {
            return await _clientService.Get("SmtpConfigs/", id);
        }
        public async Task<IEnumerable<SmtpConfig>> GetAll()
        {
            return await _clientService.GetAll("SmtpConfigs");
        }
        public async Task<bool> Post(SmtpConfig model)
        {
            return await _clientService.Post("SmtpConfigs", model);
        }
        public async Task<bool> Put(SmtpConfig model, int? id)
        {
            return await _clientService.Put("SmtpConfigs/", model, id);
        }
    }
}
