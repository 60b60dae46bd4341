/*
 * Declares awaitable CRUD for InvoiceDetail, plus a bulk delete by invoice id and a current-month
 * query returning VwInvoiceDetail rows.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface IInvoiceDetailService
    {
        Task<InvoiceDetail> Get(int? id);
        Task<IEnumerable<InvoiceDetail>> GetAll();
        Task<bool> Post(InvoiceDetail model);
        Task<bool> Put(InvoiceDetail model, int? id);
        Task<bool> Delete(int? id);
        Task<bool> DeleteByInvoiceId(int? id);
        Task<IEnumerable<VwInvoiceDetail>> GetInvoiceDetailsForCurrentMonth(int? id);
    }
}
