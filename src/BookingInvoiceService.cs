/*
 * Wraps the BookingInvoices API and holds four client services because its endpoints use different
 * shapes: plain invoices, grid rows with details, credit notes, and a filter model posted to get
 * grid rows. Most methods are a single delegated call. GetInvoiceNo alone reshapes its result,
 * reducing the returned invoice to its number and a formatted date string.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public class BookingInvoiceService : IBookingInvoiceService
    {
        private IApiClientService<CreditNoteModal> _creditClientService;
        private IApiClientService<BookingInvoice> _clientService;
        private IApiClientService<BookingInvoiceForDetailGrid> _invoiceForDetailGridService;
        /// <summary>
        /// Needed because the filter request and its result are different types, unlike the
        /// single-type PostData used with the other clients.
        /// </summary>
        private IExtendedApiClientService<BookingInvoiceForDetailGrid, BookingFilterModel> _filteredInvoiceService;
        public BookingInvoiceService(IApiClientService<CreditNoteModal> creditClientService, IApiClientService<BookingInvoice> clientService, IApiClientService<BookingInvoiceForDetailGrid> invoiceForDetailGridService, IExtendedApiClientService<BookingInvoiceForDetailGrid, BookingFilterModel> filteredInvoiceService)
        {
            _creditClientService = creditClientService;
            _clientService = clientService;
            _invoiceForDetailGridService = invoiceForDetailGridService;
            _filteredInvoiceService = filteredInvoiceService;
        }
        public async Task<bool> Delete(int? id)
        {
            return await _clientService.Delete("BookingInvoices/", id);
        }

        public async Task<BookingInvoice> Get(int? id)
        {
            return await _clientService.Get("BookingInvoices/", id);
        }

        public async Task<BookingInvoice> GetByInvoiceNo(string invoiceNo)
        {
            // Uses the string form of Get, so the invoice number is sent as text after the slash.
            return await _clientService.Get("BookingInvoices/GetByInvoiceNo/", invoiceNo);
        }

        public async Task<IEnumerable<BookingInvoice>> GetAll()
        {
            return await _clientService.GetAll("BookingInvoices");
        }

        public async Task<IEnumerable<BookingInvoice>> GetDueBookingInvoices()
        {
            return await _clientService.GetAll("BookingInvoices/GetDueBookingInvoices");
        }

        public async Task<IEnumerable<BookingInvoiceForDetailGrid>> GetFilteredInvoices(BookingFilterModel model)
        {
            // The filter goes out as a POST body rather than as query parameters.
            return await _filteredInvoiceService.PostData("BookingInvoices/GetFilteredInvoices", model);
        }

        public async Task<BookingInvoiceForDetailGrid> GetInvoiceDetails(int? invoiceId)
        {
            return await _invoiceForDetailGridService.Get("BookingInvoices/GetInvoiceDetails/", invoiceId);
        }

        public async Task<BookingInvoice> Post(BookingInvoice model)
        {
            return await _clientService.PostData("BookingInvoices", model);
        }

        public async Task<(string,string)> GetInvoiceNo(string bookingIds, int companyId)
        {
            // For companyId 5 and bookingIds "12", the path is BookingInvoices/GetInvoiceNo/5/12.
            BookingInvoice model=await _clientService.Get("BookingInvoices/GetInvoiceNo/" + companyId + "/" + bookingIds);
            // The date becomes dd-MM-yyyy text: two-digit day and month and a four-digit year,
            // joined by hyphens.
            return (model.InvoiceNo, model.InvoiceDate.ToString("dd-MM-yyyy"));
        }
        public async Task<bool> IssueCreditNote(CreditNoteModal modal)
        {
            // Credit notes go through their own typed client, which reports only success or
            // failure.
            return await _creditClientService.Post("BookingInvoices/IssueCreditNote/",modal);
        }

        public async Task<bool> Put(BookingInvoice model, int? id)
        {
            return await _clientService.Put("BookingInvoices/", model, id);
        }
    }
}
