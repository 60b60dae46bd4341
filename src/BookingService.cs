/*
 * Turns booking operations into calls on generic API client services, one client per response
 * model. Each method builds a relative route from a fixed prefix plus its arguments, passes it to
 * the matching client and sometimes reshapes the result. The reshaping takes the first item and
 * throws InvalidDataException when there is none, builds a List, parses a decimal or filters
 * locally. The class keeps no state beyond the injected clients, so its methods can be called in
 * any order.
 */
using CM.Domain;
using System.Text.Json;

namespace CM.ApiClient;

public class BookingService : IBookingService
{
    /// <summary>
    /// Each client's type argument is the model its calls return, so several routes share the
    /// Booking client while other result shapes get their own.
    /// </summary>
    private IApiClientService<Booking> _clientService;
    private IApiClientService<VwBookingRoomMapping> _vwBookingRoomMappingService;
    /// <summary>
    /// Typed as string because GetEarningsByMonth receives the earnings value as text and parses it
    /// itself.
    /// </summary>
    private IApiClientService<string> _earningService;
    private IApiClientService<BookingPaymentHistory> _paymentHistoryService;
    private IApiClientService<BookingHistory> _clientHistoryService;
    private IApiClientService<BookingRoomMapping> _bookingRoomMappingService;
    private IApiClientService<BookingsForDisplay> _bookingsForDisplayService;
    private IApiClientService<BookingForGrid> _bookingForGridService;
    /// <summary>
    /// The extended clients take a BookingFilterModel as the posted body and return a details
    /// model.
    /// </summary>
    private IExtendedApiClientService<AllBookingDetails, BookingFilterModel> _allBookingDetailsService;
    private IApiClientService<BookingWithSameRef> _bookingWithSameRefService;
    private readonly IApiClientService<BookingTotalPayableModel> _totalPayableService;
    private readonly IExtendedApiClientService<CompanyBookingDetails, BookingFilterModel> _companyBookingDetailsService;

    /// <summary>
    /// Stores the injected clients unchanged; nothing is called here, so building the service sends
    /// no requests.
    /// </summary>
    public BookingService(IApiClientService<Booking> clientService, IApiClientService<VwBookingRoomMapping> vwBookingRoomMappingService, IApiClientService<string> earningService, IApiClientService<BookingPaymentHistory> paymentHistoryService, IApiClientService<BookingHistory> clientHistoryService, IApiClientService<BookingRoomMapping> bookingRoomMappingService, IApiClientService<BookingsForDisplay> bookingsForDisplayService, IApiClientService<BookingForGrid> bookingForGridService, IExtendedApiClientService<AllBookingDetails, BookingFilterModel> allBookingDetailsService, IApiClientService<BookingWithSameRef> bookingWithSameRefService, IApiClientService<BookingTotalPayableModel> totalPayableService, IExtendedApiClientService<CompanyBookingDetails, BookingFilterModel> companyBookingDetailsService)
    {
        _clientService = clientService;
        _vwBookingRoomMappingService = vwBookingRoomMappingService;
        _earningService = earningService;
        _paymentHistoryService = paymentHistoryService;
        _clientHistoryService = clientHistoryService;
        _bookingRoomMappingService = bookingRoomMappingService;
        _bookingsForDisplayService = bookingsForDisplayService;
        _bookingForGridService = bookingForGridService;
        _allBookingDetailsService = allBookingDetailsService;
        _bookingWithSameRefService = bookingWithSameRefService;
        _totalPayableService = totalPayableService;
        _companyBookingDetailsService = companyBookingDetailsService;
    }

    /// <summary>
    /// Joins the reference and the four document values into the route with slashes, as given, and
    /// returns the first booking in the reply. An empty reply throws InvalidDataException rather
    /// than returning null.
    /// </summary>
    public async Task<Booking> UpdateBookingStatusByRefNo(string refNo, string document1, string document2, string document3, string document4) => (await _clientService.GetAll("Hbs/UpdateBookingStatusByRefNo/" + refNo + "/" + document1 + "/" + document2 + "/" + document3 + "/" + document4)).FirstOrDefault() ?? throw new InvalidDataException();
    /// <summary>
    /// Only the last name is escaped. A null becomes an empty segment and a space becomes %20, so a
    /// two-word surname stays one path segment. No match throws InvalidDataException.
    /// </summary>
    public async Task<Booking> GetBookingByRefNo(string refNo, string lastName) => (await _clientService.GetAll("Hbs/GetByRefAndLastName/" + refNo + "/" + Uri.EscapeDataString(lastName ?? ""))).FirstOrDefault() ?? throw new InvalidDataException();
    public async Task<bool> Delete(int? id) => await _clientService.Delete("Bookings/", id);
    /// <summary>
    /// Reads by id through GetEnumerable and keeps the first result, throwing when none comes back.
    /// GetBookingForEdit instead returns whatever Get yields.
    /// </summary>
    public async Task<Booking> Get(int? id) => (await _clientService.GetEnumerable("Bookings/", id)).FirstOrDefault() ?? throw new InvalidDataException();
    public async Task<IEnumerable<VwBookingRoomMapping>> GetBookingRoomMapping(int? id) => await _vwBookingRoomMappingService.GetEnumerable("Bookings/GetBookingRoomMapping/", id);
    public async Task<IEnumerable<Booking>> GetAll () => await _clientService.GetAll("Bookings");
    /// <summary>
    /// Both dates go into the query string day first, with two-digit day and month and dashes
    /// between the parts; the time of day is dropped.
    /// </summary>
    public async Task<IEnumerable<BookingForGrid>> GetAllBookingForGrid(DateTime fromDate, DateTime toDate) => await _bookingForGridService.GetAll("Bookings/GetBookingsForGrid?fromDate=" + fromDate.ToString("dd-MM-yyyy") + "&toDate=" + toDate.ToString("dd-MM-yyyy"));
    public async Task<BookingsForDisplay> GetAll(BookingsForDisplay parameters) => await _bookingsForDisplayService.PostData("Bookings/GetBookingsByPage", parameters);
    public async Task<Booking> Post(Booking model) => await _clientService.PostData("Bookings", model);
    public async Task<bool> Put(Booking model, int? id) => await _clientService.Put("Bookings/", model, id);
    /// <summary>
    /// Parses the returned text with the invariant culture, so a reply such as 1234.50 is read with
    /// the dot as the decimal separator even where the current culture uses a comma. Text that is
    /// not a number throws FormatException.
    /// </summary>
    public async Task<decimal> GetEarningsByMonth(int i) => Convert.ToDecimal(await _earningService.Get("Bookings/GetEarningsByMonth/", i), System.Globalization.CultureInfo.InvariantCulture);
    public async Task<IEnumerable<BookingPaymentHistory>> GetPaymentHistoryByBookingId(int? bookingId) => await _paymentHistoryService.GetEnumerable("BookingPaymentHistories/GetPaymentHistoryByBookingId/", bookingId);
    public async Task<bool> PostHistory(BookingHistory model) => await _clientHistoryService.Post("BookingHistories/", model);
    public async Task<IEnumerable<BookingHistory>> GetHistoryByBookingId(int? bookingId) => await _clientHistoryService.GetEnumerable("BookingHistories/GetBookingHistoryByBookingId/", bookingId);
    public async Task<List<BookingRoomMapping>> GetBookingRoomMappingByBookingId(int? bookingId) => (await _bookingRoomMappingService.GetEnumerable("BookingRoomMappings/GetBookingRoomMappingByBookingId/", bookingId)).ToList();
    /// <summary>
    /// Can return no bookings at all, whereas GetBookingByRefNo throws when nothing matches.
    /// </summary>
    public async Task<IEnumerable<Booking>> GetByBookingRefNo(string bookingRefNo) => await _clientService.GetAll("Bookings/GetByBookingRefNo/" + bookingRefNo);
    public async Task<IEnumerable<BookingWithSameRef>> GetAllBySameBookingRefNo(string bookingRefNo, int bookingId) => await _bookingWithSameRefService.GetAll("Bookings/GetAllBySameBookingRefNo/" + bookingRefNo + "/" + bookingId.ToString());
    public async Task<List<Booking>> GetByBookingInvoiceId(int invoiceId) => (await _clientService.GetAll("Bookings/GetByBookingInvoiceId/" + invoiceId.ToString())).ToList();
    public async Task<List<Booking>> GetByBookingQuotationId(int quotationId) => (await _clientService.GetAll("Bookings/GetByBookingQuotationId/" + quotationId.ToString())).ToList();
    public async Task<Booking> GetBookingForEdit(int? id) => await _clientService.Get("Bookings/GetBookingForEdit/", id);
    /// <summary>
    /// Posts the filter model and returns the AllBookingDetails that Post yields.
    /// </summary>
    public async Task<AllBookingDetails> GetBookingByType(BookingFilterModel model) => await _allBookingDetailsService.Post("Bookings/GetBookingByType/", model);
    /// <summary>
    /// Keeps only bookings of type 3 with money still owed whose end date is today or later; one
    /// with no end date is left out. TimeSpan.Days truncates toward zero, so an end date earlier
    /// today still counts.
    /// </summary>
    public async Task<IEnumerable<Booking>> GetBookingForInvoiceByCompany(int companyId) => (await _clientService.GetAll("Bookings/GetBookingByCompany/" + companyId.ToString())).Where(x => x.BookingType == 3 && x.TotalPayable - x.TotalPaid > 0 && (DateTime.Now - x.ToDate)?.Days <= 0);
    /// <summary>
    /// Shares its route prefix with GetBookingForInvoiceByCompany, but posts a filter model instead
    /// of appending a company id, and returns CompanyBookingDetails.
    /// </summary>
    public async Task<CompanyBookingDetails> GetBookingByCompany(BookingFilterModel model) => await _companyBookingDetailsService.Post("Bookings/GetBookingByCompany/", model);
    /// <summary>
    /// Both the primary reference and bookingRefs are appended as given, each after a slash. The
    /// result is the flag that GetBool reads.
    /// </summary>
    public async Task<bool> MergeBookings(string primaryBookingRef, string bookingRefs) => await _clientService.GetBool("Bookings/MergeBookings/" + primaryBookingRef + "/" + bookingRefs);
    public async Task<List<Booking>> GetBookingForInvoiceByBookingIds(string listOfBookings) => (await _clientService.GetAll("Bookings/GetBookingByBookingIds/" + listOfBookings)).ToList();
    /// <summary>
    /// The date is written year-month-day, unlike the day-first dates of GetAllBookingForGrid. A
    /// null date makes the conditional access yield null, which concatenates as empty, so the route
    /// ends in a bare slash.
    /// </summary>
    public async Task<bool> AutoAssignBookingsForToday(DateTime? selectedDate) => await _clientService.GetBool("Bookings/AutoAssignBookingsForToday/" + selectedDate?.ToString("yyyy-MM-dd"));
    public async Task<string> AutoAssignBooking(int bookingId) => await _clientService.GetString("Bookings/AutoAssignBooking/" + bookingId.ToString());
    public async Task<bool> UpdateTotalPayable(BookingTotalPayableModel model) => await _totalPayableService.Post("Bookings/UpdateTotalPayable", model);
    public async Task<bool> LockBooking(int bookingId) => await _clientService.GetBool("Bookings/LockBooking/" + bookingId.ToString());
}
