/*
 * Reaches the BookingInvoiceDetails route through the generic API client for invoice line items.
 * Listing is scoped to one invoice, and Post returns the created record rather than a success
 * flag.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public class BookingInvoiceDetailService : IBookingInvoiceDetailService
    {
        private readonly IApiClientService<BookingInvoiceDetail> _clientService;
        public BookingInvoiceDetailService(IApiClientService<BookingInvoiceDetail> clientService)
        {
            _clientService = clientService;
        }
        public async Task<bool> Delete(int? id)
        {
            return await _clientService.Delete("BookingInvoiceDetails/", id);
        }

        public async Task<BookingInvoiceDetail> Get(int? id)
        {
            return await _clientService.Get("BookingInvoiceDetails/", id);
        }

        /// <summary>
        /// The invoice id is appended directly to the path; 42 gives
        /// BookingInvoiceDetails/GetBookingInvoiceDetails/42.
        /// </summary>
        public async Task<IEnumerable<BookingInvoiceDetail>> GetAll(int invoiceId)
        {
            return await _clientService.GetAll("BookingInvoiceDetails/GetBookingInvoiceDetails/" + invoiceId);
        }

        /// <summary>
        /// PostData returns the saved detail as the API sends it back, not just whether the save
        /// succeeded.
        /// </summary>
        public async Task<BookingInvoiceDetail> Post(BookingInvoiceDetail model)
        {
            return await _clientService.PostData("BookingInvoiceDetails", model);
        }

        public async Task<bool> Put(BookingInvoiceDetail model, int? id)
        {
            return await _clientService.Put("BookingInvoiceDetails/", model, id);
        }
    }
}
