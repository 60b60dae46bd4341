/*
 * Maps create, read, update and delete for cancelation policies onto one API client. Listing and
 * creating use the bare CancelationPolicies route, while calls that take an id add a trailing
 * slash and pass the id separately.
 */
using CM.Domain;
using System.Text.Json;

namespace CM.ApiClient;

public class CancelationPolicyService : ICancelationPolicyService
{
    private readonly IApiClientService<CancelationPolicy> _clientService;

    public CancelationPolicyService(IApiClientService<CancelationPolicy> clientService)
    {
        _clientService = clientService;
    }

    public async Task<bool> Delete(int? id) => await _clientService.Delete("CancelationPolicies/", id);
    public async Task<CancelationPolicy> Get(int? id) => await _clientService.Get("CancelationPolicies/", id);
    public async Task<IEnumerable<CancelationPolicy>> GetAll() => await _clientService.GetAll("CancelationPolicies");
    public async Task<bool> Post(CancelationPolicy model) => await _clientService.Post("CancelationPolicies", model);
    public async Task<bool> Put(CancelationPolicy model, int? id) => await _clientService.Put("CancelationPolicies/", model, id);
}
