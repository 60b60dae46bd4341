/*
 * Declares awaitable listing and creation of CompanyPaymentHistory, plus per-company grid rows;
 * Post returns the record.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface ICompanyPaymentService
    {
        Task<IEnumerable<CompanyPaymentHistory>> GetAll();
        Task<IEnumerable<CompanyPaymentHistoryForGrid>> GetPaymentHistoryByCompanyId(int companyId);
        Task<CompanyPaymentHistory> Post(CompanyPaymentHistory model);

    }
}
