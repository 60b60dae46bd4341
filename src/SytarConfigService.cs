/*
 * Client for SytarConfig records, covering create, read, update, delete, list and a lookup by type
 * and id. Creation returns the new record's Id taken from the reply rather than a bool, so callers
 * can refer to the record right away.
 */
using CM.Domain;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CM.ApiClient
{
    public class SytarConfigService : ISytarConfigService
    {
        private readonly IApiClientService<SytarConfig> _clientService;
        public SytarConfigService(IApiClientService<SytarConfig> clientService)
        {
            _clientService = clientService;
        }
        public async Task<bool> Delete(int? id)
        {
            return await _clientService.Delete("SytarConfigs/", id);
        }
        public async Task<SytarConfig> Get(int? id)
        {
            return await _clientService.Get("SytarConfigs/", id);
        }

        public async Task<SytarConfig> GetSytarConfigByTypeAndId(int type, int? id)
        {
            // type is written into the path, and id is passed as the client's id argument.
            return await _clientService.Get("SytarConfigs/GetSytarConfigByTypeAndId/"+ type + "/", id);
        }

        public async Task<IEnumerable<SytarConfig>> GetAll()
        {
            return await _clientService.GetAll("SytarConfigs");
        }
        public async Task<int> Post(SytarConfig model)
        {
            // PostData yields a SytarConfig from the reply, and its Id is returned to the caller.
            return (await _clientService.PostData("SytarConfigs", model)).Id;
        }
        public async Task<bool> Put(SytarConfig model, int? id)
        {
            return await _clientService.Put("SytarConfigs/", model, id);
        }
    }
}
