/*
 * Declares asynchronous calls for BookingInvoiceDetail records. Listing is scoped to one invoice
 * id, and Post returns the saved record.
 */
using CM.Domain;

namespace CM.ApiClient;
public interface IBookingInvoiceDetailService
{
    Task<BookingInvoiceDetail> Get(int? id);
    Task<IEnumerable<BookingInvoiceDetail>> GetAll(int invoiceId);
    Task<BookingInvoiceDetail> Post(BookingInvoiceDetail model);
    Task<bool> Put(BookingInvoiceDetail model, int? id);
    Task<bool> Delete(int? id);
}
