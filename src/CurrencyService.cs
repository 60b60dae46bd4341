/*
 * Handles create, read, update and delete for currencies through one API client. Calls that take
 * an id use the Currencies route with a trailing slash and pass the id separately.
 */
using CM.Domain;
using System.Text.Json;

namespace CM.ApiClient;

public class CurrencyService : ICurrencyService
{
    private readonly IApiClientService<Currency> _clientService;

    public CurrencyService(IApiClientService<Currency> clientService)
    {
        _clientService = clientService;
    }

    public async Task<bool> Delete(int? id) => await _clientService.Delete("Currencies/", id);
    public async Task<Currency> Get(int? id) => await _clientService.Get("Currencies/", id);
    public async Task<IEnumerable<Currency>> GetAll() => await _clientService.GetAll("Currencies");
    public async Task<bool> Post(Currency model) => await _clientService.Post("Currencies", model);
    public async Task<bool> Put(Currency model, int? id) => await _clientService.Put("Currencies/", model, id);
}
