/*
 * Lists and records company payments with two API clients. One serves the stored payment history
 * model; the other serves a grid model used when filtering by company.
 */
using CM.Domain;
using System.Text.Json;

namespace CM.ApiClient;

public class CompanyPaymentService : ICompanyPaymentService
{
    private readonly IApiClientService<CompanyPaymentHistory> _clientService;
    private readonly IApiClientService<CompanyPaymentHistoryForGrid> _paymentHistoryForGridService;

    public CompanyPaymentService(IApiClientService<CompanyPaymentHistory> paymentHistoryService, IApiClientService<CompanyPaymentHistoryForGrid> paymentHistoryForGridService)
    {
        _clientService = paymentHistoryService;
        _paymentHistoryForGridService = paymentHistoryForGridService;
    }

    public async Task<IEnumerable<CompanyPaymentHistory>> GetAll() => await _clientService.GetAll("CompanyPaymentHistory");
    /// <summary>
    /// The company id is appended to the route as text rather than passed as a separate id.
    /// </summary>
    public async Task<IEnumerable<CompanyPaymentHistoryForGrid>> GetPaymentHistoryByCompanyId(int companyId) => await _paymentHistoryForGridService.GetAll("CompanyPaymentHistory/GetPaymentHistoryByCompanyId/" + companyId.ToString());
    /// <summary>
    /// Returns the record that PostData yields, not a success flag.
    /// </summary>
    public async Task<CompanyPaymentHistory> Post(CompanyPaymentHistory model) => await _clientService.PostData("CompanyPaymentHistory", model);
}
