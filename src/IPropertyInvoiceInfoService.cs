/*
 * Declares awaitable CRUD for PropertyInvoiceInfo, with ids as nullable ints and bool write
 * results.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface IPropertyInvoiceInfoService
    {
        Task<PropertyInvoiceInfo> Get(int? id);
        Task<IEnumerable<PropertyInvoiceInfo>> GetAll();
        Task<bool> Post(PropertyInvoiceInfo model);
        Task<bool> Put(PropertyInvoiceInfo model, int? id);
        Task<bool> Delete(int? id);
    }
}
