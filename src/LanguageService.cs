/*
 * Forwards create, read, update and delete calls for languages to the API through one typed
 * client, with one awaited call per method.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public class LanguageService : ILanguageService
    {
        private readonly IApiClientService<Language> _clientService;

        public LanguageService(IApiClientService<Language> clientService)
        {
            _clientService = clientService;
        }

        public async Task<bool> Delete(int? id)
        {
            return await _clientService.Delete("Languages/", id);
        }

        public async Task<Language> Get(int? id)
        {
            return await _clientService.Get("Languages/", id);
        }

        public async Task<IEnumerable<Language>> GetAll()
        {
            return await _clientService.GetAll("Languages");
        }

        public async Task<bool> Post(Language model)
        {
            return await _clientService.Post("Languages", model);
        }

        public async Task<bool> Put(Language model, int? id)
        {
            // Put passes the path with a trailing slash and the id separately, while Post and
            // GetAll use the bare collection path.
            return await _clientService.Put("Languages/", model, id);
        }
    }
}
