/*
 * Reads and writes log records through one API client on the CmLogs route. No update or delete is
 * offered.
 */
using CM.Domain;
using System.Text.Json;

namespace CM.ApiClient;

public class CmLogService : ICmLogService
{
    private IApiClientService<CMLog> _clientService;

    public CmLogService(IApiClientService<CMLog> clientService)
    {
        _clientService = clientService;
    }

    /// <summary>
    /// Takes the first item of an enumerable result and throws InvalidDataException when the reply
    /// is empty.
    /// </summary>
    public async Task<CMLog> Get(int? id) => (await _clientService.GetEnumerable("CmLogs/", id)).FirstOrDefault() ?? throw new InvalidDataException();
    public async Task<IEnumerable<CMLog>> GetAll() => await _clientService.GetAll("CmLogs");
    public async Task<bool> Post(CMLog model) => await _clientService.Post("CmLogs", model);
}
