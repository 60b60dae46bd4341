/*
 * Wraps the customer endpoints of the web API as asynchronous calls. Each method builds a relative
 * path under Customers and hands it to one of four injected generic clients, picked by the shape
 * the endpoint returns: full Customer records, two dropdown shapes, or rows from the booking-type
 * query. Paths that take an id end in a slash and pass the id separately, while list and create
 * calls pass the bare path. Only GetCustomerByBookingType does more than forward: it posts a
 * parameter object and copies each returned row into a new Customer.
 */
using CM.Domain;
using Microsoft.Extensions.Options;
using System.Net.Http.Headers;
using System.Web;


namespace CM.ApiClient
{
    public class CustomerService: ICustomerService 
    {
        private readonly IApiClientService<Customer> _clientService;
        private readonly IApiClientService<CustomerDropdownForReport> _customerDropdownForReportService;
        private readonly IApiClientService<CustomerDropdown> _customerDropdownService;
        /// <summary>
        /// Sends a CustomerSpParameter body and reads back a list of query rows.
        /// </summary>
        private readonly IExtendedApiClientService<USP_GetCustomersByBookingType_Result, CustomerSpParameter> _customersByBookingTypeService;

        public CustomerService(IApiClientService<Customer> clientService, IApiClientService<CustomerDropdown> customerDropdownService, IExtendedApiClientService<USP_GetCustomersByBookingType_Result,CustomerSpParameter> customersByBookingTypeService, IApiClientService<CustomerDropdownForReport> customerDropdownForReportService)
        {
            _clientService = clientService;
            _customerDropdownService = customerDropdownService;
            _customersByBookingTypeService = customersByBookingTypeService;
            _customerDropdownForReportService = customerDropdownForReportService;
        }
        public async Task<bool> Delete(int? id)
        {
            return await _clientService.Delete("Customers/", id);
        }

        public async Task<Customer> Get(int? id)
        {
            return await _clientService.Get("Customers/", id);
        }

        public async Task<IEnumerable<Customer>> GetAll()
        {
            return await _clientService.GetAll("Customers");
        }
        public async Task<IEnumerable<CustomerDropdownForReport>> GetCustomersDropDownByStatusAndType(int? type, int? status)
        {
            // Both values are concatenated as they are, so a null prints as empty: type 2 with
            // status null yields Customers/GetCustomersDropDownByStatusAndType/2/.
            return await _customerDropdownForReportService.GetAll("Customers/GetCustomersDropDownByStatusAndType/"+type+"/"+status);
        }
        public async Task<IEnumerable<CustomerDropdown>> GetCustomersDropDown(int customerId=0)
        {
            // With the default customerId of 0 the path ends in /0.
            return await _customerDropdownService.GetAll("Customers/GetCustomersDropDown/"+ customerId);
        }

        public async Task<IEnumerable<CustomerDropdown>> AutoCompleteCustomersDropDown(string prefix)
        {
            // The prefix is escaped, so slashes or reserved characters in it stay in its segment.
            return await _customerDropdownService.GetAll("Customers/AutoCompleteCustomersDropDown/" + Uri.EscapeDataString(prefix ?? ""));
        }

        public async Task<Customer> Post(Customer model)
        {
            // Unlike Put, which returns only a success flag, this posts through PostData and
            // returns the Customer that PostData yields.
            return await _clientService.PostData("Customers", model);
        }

        public async Task<bool> Put(Customer model, int? id)
        {
            return await _clientService.Put("Customers/", model, id);
        }
        public async Task<List<Customer>> GetCustomerByBookingType(int? type, int? status, int propertyId, int? tenantId)
        {
            var cust = new List<Customer>();
            // The request body carries only Status and Type.
            var response = await _customersByBookingTypeService.PostData("Customers/GetCustomersByBookingType", new CustomerSpParameter
            {
                Status = status,
                Type = type
            });
            // Each row becomes a new Customer; nullable NoOfPerson and NoOfNights turn into 0 when
            // missing, and the other listed fields are copied as they are.
            foreach (var customer in response.ToList())
            {
                cust.Add(new Customer
                {
                    Id = customer.Id,
                    Email = customer.Email,
                    City = customer.City,
                    Country = customer.Country,
                    FirstName = customer.FirstName,
                    Phone = customer.Phone,
                    Surname = customer.Surname,
                    IdentityProof =  customer.IdentityProof,
                    BookingId = customer.BookingId,
                    RoomNo = customer.RoomNo,
                    NoOfPerson = customer.NoOfPerson.GetValueOrDefault(),
                    NoOfNights = customer.NoOfNights.GetValueOrDefault(),
                    FromDate = customer.FromDate,
                    ToDate = customer.ToDate,
                    Status = customer.Status,
                    BookingRefNo =  customer.BookingRefNo,
                    Refund = customer.Refund
                });
            }
            return cust;
        }
    }
}
