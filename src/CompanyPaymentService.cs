using CM.Domain;
using System.Text.Json;

namespace CM.ApiClient;

/// <summary>
/// Company payment records, which can only be listed or added. Grid rows come from a separate typed
/// client.
/// </summary>
public class CompanyPaymentService : ICompanyPaymentService
{
    private readonly IApiClientService<CompanyPaymentHistory> _clientService;
    private readonly IApiClientService<CompanyPaymentHistoryForGrid> _clientService1;

    public CompanyPaymentService(IApiClientService<CompanyPaymentHistory> paymentHistoryService, IApiClientService<CompanyPaymentHistoryForGrid> clientService1)
    {
        _clientService = paymentHistoryService;
        _clientService1 = clientService1;
    }

    public async Task<IEnumerable<CompanyPaymentHistory>> GetAll() => await _clientService.GetAll("CompanyPaymentHistory");
    public async Task<IEnumerable<CompanyPaymentHistoryForGrid>> GetPaymentHistoryByCompanyId(int companyId) => await _clientService1.GetAll("CompanyPaymentHistory/GetPaymentHistoryByCompanyId/" + companyId.ToString());
    /// <summary>
    /// Returns the saved record as the server sends it back.
    /// </summary>
    public async Task<CompanyPaymentHistory> Post(CompanyPaymentHistory model) => await _clientService.PostData("CompanyPaymentHistory", model);
}
