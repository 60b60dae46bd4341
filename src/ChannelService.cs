/*
 * Handles create, read, update and delete for channels through one API client on the Channels
 * route. GetAll hands back the client's list directly as a List.
 */
using CM.Domain;
using System.Text.Json;

namespace CM.ApiClient;

public class ChannelService : IChannelService
{
    private IApiClientService<Channel> _clientService;

    public ChannelService(IApiClientService<Channel> clientService)
    {
        _clientService = clientService;
    }

    public async Task<bool> Delete(int? id) => await _clientService.Delete("Channels/", id);
    public async Task<Channel> Get(int? id) => await _clientService.Get("Channels/", id);
    public async Task<List<Channel>> GetAll() => await _clientService.GetAll("Channels");
    public async Task<bool> Post(Channel model) => await _clientService.Post("Channels", model);
    public async Task<bool> Put(Channel model, int? id) => await _clientService.Put("Channels/", model, id);
}
