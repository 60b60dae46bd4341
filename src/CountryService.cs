/*
 * Handles create, read, update and delete for countries through one API client. Calls that take an
 * id use the Countries route with a trailing slash and pass the id separately.
 */
using CM.Domain;
using System.Text.Json;

namespace CM.ApiClient;

public class CountryService : ICountryService
{
    private readonly IApiClientService<Country> _clientService;

    public CountryService(
        IApiClientService<Country> clientService)
    {
        _clientService = clientService;
    }

    public async Task<bool> Delete(int? id) => await _clientService.Delete("Countries/", id);
    public async Task<Country> Get(int? id) => await _clientService.Get("Countries/", id);
    public async Task<IEnumerable<Country>> GetAll() => await _clientService.GetAll("Countries");
    public async Task<bool> Post(Country model) => await _clientService.Post("Countries", model);
    public async Task<bool> Put(Country model, int? id) => await _clientService.Put("Countries/", model, id);
}
