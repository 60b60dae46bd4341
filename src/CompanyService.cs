/*
 * Wraps company API calls and, when listing, computes each company's current due on the client
 * from its bookings. GetAll fetches the companies, then fetches each one's bookings and totals the
 * outstanding balance of type 3 bookings that have not yet ended. Every other method except
 * SendStatement passes straight through to the company or dropdown client.
 */
using CM.Domain;
using System.Net;
using System.Text.Json;

namespace CM.ApiClient;

public class CompanyService : ICompanyService
{
    private IApiClientService<Company> _clientService;
    private IApiClientService<CompanyDropdown> _companyDropdownService;
    private readonly IApiClientService<Booking> _bookingClientService;

    public CompanyService(IApiClientService<Company> clientService, IApiClientService<CompanyDropdown> companyDropdownService, IApiClientService<Booking> bookingClientService)
    {
        _clientService = clientService;
        _companyDropdownService = companyDropdownService;
        _bookingClientService = bookingClientService;
    }

    public async Task<bool> Delete(int? id) => await _clientService.Delete("Company/", id);
    public async Task<Company> Get(int? id) => await _clientService.Get("Company/", id);
    public async Task<IEnumerable<Company>> GetAll() 
    {
        List<Company> companies = await _clientService.GetAll("Company");

        foreach (var item in companies)
        {
            // Bookings are requested one company at a time, one after another, so a list of 50
            // companies costs 51 requests.
            List<Booking> bookings = await _bookingClientService.GetAll("Bookings/GetBookingByCompany/" + item.Id.ToString());
            // A company with no bookings keeps whatever CurrentDue came back with it.
            if (bookings.Any())
            {
                // Uses the same filter as the invoice lookup in the booking client. For example, a
                // type 3 booking with 500 payable, 200 paid and an end date tomorrow adds 300,
                // while one that ended yesterday adds nothing.
                item.CurrentDue = bookings.Where(x => x.BookingType.HasValue && x.BookingType == 3 && x.TotalPayable - x.TotalPaid > 0 && (DateTime.Now - x.ToDate)?.Days <= 0).Sum(x => x.TotalPayable - x.TotalPaid);
            }
        }

        return companies;
    }
    public async Task<IEnumerable<CompanyDropdown>> GetCompaniesDropDown() => await _companyDropdownService.GetAll("Company/GetCompaniesDropDown");
    public async Task<Company> Post(Company model) => await _clientService.PostData("Company", model);
    public async Task<bool> Put(Company model, int? id) => await _clientService.Put("Company/", model, id);
    /// <summary>
    /// The text values are URL encoded, so a file path or email containing &amp;, = or a space
    /// reaches the server as it is.
    /// </summary>
    public async Task<bool> SendStatement(string filePath, int companyId, int customerId = 0, int isInvoice = 0, string attachment = "", string emailCc = "") => await _clientService.GetBool("Company/SendStatement?filePath=" + WebUtility.UrlEncode(filePath) + "&companyId=" + companyId.ToString() + "&customerId=" + customerId.ToString() + "&isInvoice=" + isInvoice.ToString() + "&attachment=" + WebUtility.UrlEncode(attachment) + "&emailCc=" + WebUtility.UrlEncode(emailCc));
}
