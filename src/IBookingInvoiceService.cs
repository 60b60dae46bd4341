/*
 * Declares awaitable operations on BookingInvoice: reads by id or invoice number, create, update,
 * delete, credit notes and filtered grid queries.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface IBookingInvoiceService
    {
        Task<BookingInvoice> Get(int? id);
        Task<BookingInvoice> GetByInvoiceNo(string invoiceNo);
        Task<IEnumerable<BookingInvoice>> GetAll();
        Task<IEnumerable<BookingInvoice>> GetDueBookingInvoices();
        Task<BookingInvoice> Post(BookingInvoice model);
        Task<bool> Put(BookingInvoice model, int? id);
        Task<bool> Delete(int? id);
        /// <summary>
        /// The invoice number and date both come back as strings in a named tuple, and bookingIds
        /// is one string rather than a list.
        /// </summary>
        Task<(string InvoiceNo, string InvoiceDate)> GetInvoiceNo(string bookingIds, int companyId);
        Task<bool> IssueCreditNote(CreditNoteModal modal);

        Task<IEnumerable<BookingInvoiceForDetailGrid>> GetFilteredInvoices(BookingFilterModel model);
        Task<BookingInvoiceForDetailGrid> GetInvoiceDetails(int? invoiceId);
    }
}
