/*
 * Declares asynchronous quotation operations. Reads return detail, by-type and grid shapes rather
 * than Quotation itself, and Post yields an int.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface IQuotationService
    {
        Task<QuotationForDetail> Get(int? id);
        Task<QuotationDetails> GetQuotationsByType(int type);
        Task<IEnumerable<QuotationForGrid>> GetAll();
        Task<int> Post(Quotation model);
        Task<bool> Put(Quotation model, int? id);
        Task<bool> Delete(int? id);
        Task<bool> ConfirmBooking(int? id);
    }
}
