/*
 * Declares awaitable CRUD and a due-invoice query for Invoice; Post returns the Invoice rather
 * than a bool.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface IInvoiceService
    {
        Task<Invoice> Get(int? id);
        Task<IEnumerable<Invoice>> GetAll();
        Task<IEnumerable<Invoice>> GetDueInvoices();
        Task<Invoice> Post(Invoice model);
        Task<bool> Put(Invoice model, int? id);
        Task<bool> Delete(int? id);
    }
}
