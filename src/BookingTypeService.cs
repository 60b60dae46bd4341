/*
 * Handles create, read, update and delete for booking types through one API client. The id-based
 * calls use the BookingTypes route with a trailing slash and hand the id over separately.
 */
using CM.Domain;
using System.Text.Json;

namespace CM.ApiClient;

public class BookingTypeService : IBookingTypeService
{
    private readonly IApiClientService<BookingType> _clientService;

    public BookingTypeService(IApiClientService<BookingType> clientService)
    {
        _clientService = clientService;
    }

    public async Task<bool> Delete(int? id) => await _clientService.Delete("BookingTypes/", id);
    public async Task<BookingType> Get(int? id) => await _clientService.Get("BookingTypes/", id);
    public async Task<IEnumerable<BookingType>> GetAll() => await _clientService.GetAll("BookingTypes");
    public async Task<bool> Post(BookingType model) => await _clientService.Post("BookingTypes", model);
    public async Task<bool> Put(BookingType model, int? id) => await _clientService.Put("BookingTypes/", model, id);
}
