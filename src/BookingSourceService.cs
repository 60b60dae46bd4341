/*
 * Maps create, read, update and delete for booking sources onto one API client on the
 * BookingSources route. Listing and creating use the bare route, while calls taking an id add a
 * trailing slash and pass the id separately.
 */
using CM.Domain;
using System.Text.Json;

namespace CM.ApiClient;

public class BookingSourceService : IBookingSourceService
{
    private readonly IApiClientService<BookingSource> _clientService;

    public BookingSourceService(IApiClientService<BookingSource> clientService)
    {
        _clientService = clientService;
    }

    public async Task<bool> Delete(int? id) => await _clientService.Delete("BookingSources/", id);
    public async Task<BookingSource> Get(int? id) => await _clientService.Get("BookingSources/", id);
    public async Task<IEnumerable<BookingSource>> GetAll() => await _clientService.GetAll("BookingSources");
    public async Task<bool> Post(BookingSource model) => await _clientService.Post("BookingSources", model);
    public async Task<bool> Put(BookingSource model, int? id) => await _clientService.Put("BookingSources/", model, id);
}
