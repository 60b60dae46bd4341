/*
 * Wraps booking-service records and their eco tax data in calls on four API clients: one for the
 * services, one for booking-to-service mappings, one for eco taxes and one for eco tax mappings.
 * Each method picks the client for the model it returns, builds a route from a fixed prefix plus
 * its arguments and passes the id separately where one applies. List results are copied into a
 * List before they are returned.
 */
using CM.Domain;
using System.Text.Json;

namespace CM.ApiClient;

public class BookingServiceService : IBookingServiceService
{
    /// <summary>
    /// Fully qualified because inside CM.ApiClient the bare name BookingService resolves to the
    /// client class of that name, not the domain model.
    /// </summary>
    private IApiClientService<CM.Domain.BookingService> _clientService;
    private IApiClientService<EcoTaxMapping> _ecoTaxService;
    private IApiClientService<EcoTax> _taxService;
    private IApiClientService<BookingServiceMapping> _bookingServiceMappingService;

    public BookingServiceService(IApiClientService<CM.Domain.BookingService> clientService, IApiClientService<EcoTaxMapping> ecoTaxService, IApiClientService<EcoTax> taxService, IApiClientService<BookingServiceMapping> bookingServiceMappingService)
    {
        _clientService = clientService;
        _ecoTaxService = ecoTaxService;
        _taxService = taxService;
        _bookingServiceMappingService = bookingServiceMappingService;
    }

    public async Task<bool> Delete(int? id) => await _clientService.Delete("BookingService/", id);
    public async Task<CM.Domain.BookingService> Get(int? id) => await _clientService.Get("BookingService/", id);
    public async Task<IEnumerable<CM.Domain.BookingService>> GetAll() => await _clientService.GetAll("BookingService");
    /// <summary>
    /// The route carries forReport as True or False (bool.ToString capitalises), then the booking
    /// id, and bookingServiceId goes to GetEnumerable as its id. With id 12 and the defaults, the
    /// route is GetBookingServiceMappingByBookingId/False/12/ and the id is 0. A null id leaves an
    /// empty segment.
    /// </summary>
    public async Task<List<BookingServiceMapping>> GetBookingServiceByBookingId(int? id, bool forReport = false, int bookingServiceId = 0) => (await _bookingServiceMappingService.GetEnumerable("BookingService/GetBookingServiceMappingByBookingId/" + forReport.ToString() + "/" + id.ToString() + "/", bookingServiceId)).ToList();
    public async Task<List<BookingServiceMapping>> GetBookingServiceMappingByPaymentMethod(int paymentMethodId) => (await _bookingServiceMappingService.GetEnumerable("BookingService/GetBookingServiceMappingByPaymentMethod/", paymentMethodId)).ToList();
    public async Task<List<EcoTaxMapping>> GetEcoTaxesByBookingId(int? id) => (await _ecoTaxService.GetEnumerable("EcoTaxMapping/GetEcoTaxMappingsByBookingId/", id)).ToList();
    public async Task<EcoTax> GetEcoTaxByBookingId(int? id) => await _taxService.Get("EcoTax/GetEcoTaxByBookingId/", id);
    public async Task<bool> Post(CM.Domain.BookingService model) => await _clientService.Post("BookingService", model);
    public async Task<bool> Put(CM.Domain.BookingService model, int? id) => await _clientService.Put("BookingService/", model, id);

    /// <summary>
    /// Returns the EcoTax that PostData yields, while AddEcoTaxMapping only reports success.
    /// </summary>
    public async Task<EcoTax> AddEcoTax(EcoTax tax) => await _taxService.PostData("EcoTax", tax);
    public async Task<bool> AddEcoTaxMapping(EcoTaxMapping taxMapping) => await _ecoTaxService.Post("EcoTaxMapping", taxMapping);
    public async Task<bool> UpdateEcoTax(EcoTax tax, int id) => await _taxService.Put("EcoTax/", tax, id);

    public async Task<bool> DeleteEcoTax(int? id) => await _ecoTaxService.Delete("EcoTaxMapping/", id);

    public async Task<EcoTaxMapping> GetEcoTaxMappingById(int? id) => await _ecoTaxService.Get("EcoTaxMapping/", id);

    public async Task<EcoTax> GetEcoTaxById(int? id) => await _taxService.Get("EcoTax/", id);
    /// <summary>
    /// The booking id is written into the route, and serviceId is passed as the id to delete. A
    /// null bookingId leaves an empty segment.
    /// </summary>
    public async Task<bool> DeleteBookingServiceByBookingId(int? bookingId, int serviceId) => await _clientService.Delete("BookingService/DeleteBookingServiceByBookingId/" + bookingId + "/", serviceId);
    public async Task<bool> DeleteEcoTaxMapping(int? id) => await _ecoTaxService.Delete("EcoTaxMapping/", id);
}
