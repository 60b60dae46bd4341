/*
 * Declares awaitable CRUD for Customer, plus dropdown, autocomplete and filtered lookups that
 * return lighter dropdown models.
 */
using CM.Domain;
using Microsoft.AspNetCore.Http;

namespace CM.ApiClient
{
    public interface ICustomerService
    {
        Task<Customer> Get(int? id);
        Task<IEnumerable<Customer>> GetAll();
        /// <summary>
        /// customerId defaults to 0, so callers may leave it out.
        /// </summary>
        Task<IEnumerable<CustomerDropdown>> GetCustomersDropDown(int customerId =0);
        Task<IEnumerable<CustomerDropdown>> AutoCompleteCustomersDropDown(string prefix);
        Task<Customer> Post(Customer model);
        Task<bool> Put(Customer model, int? id);
        Task<bool> Delete(int? id);

        /// <summary>
        /// type, status and tenantId are nullable, but propertyId is required.
        /// </summary>
        Task<List<CM.Domain.Customer>> GetCustomerByBookingType(int? type, int? status, int propertyId, int? tenantId);

        Task<IEnumerable<CustomerDropdownForReport>> GetCustomersDropDownByStatusAndType(int? type, int? status);
    }
}
