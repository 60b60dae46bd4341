/*
 * Declares awaitable CRUD and a dropdown list for Company, plus sending a statement.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface ICompanyService
    {
        Task<Company> Get(int? id);
        Task<IEnumerable<Company>> GetAll();
        Task<IEnumerable<CompanyDropdown>> GetCompaniesDropDown();
        Task<Company> Post(Company model);
        Task<bool> Put(Company model, int? id);
        Task<bool> Delete(int? id);

        /// <summary>
        /// Only filePath and companyId are required; customerId and isInvoice default to 0, and
        /// attachment and emailCc default to empty strings.
        /// </summary>
        Task<bool> SendStatement(string filePath, int companyId, int customerId = 0, int isInvoice = 0, string attachment = "", string emailCc = "");
    }
}
