/*
 * Client for the Hbs endpoints of the web API, covering room type search, pricing, availability,
 * temporary and confirmed bookings, coupons, eco tax and lookups of rooms, customers, properties,
 * tenants and countries. It holds one injected generic client per response type, plus one extended
 * client for the room search post, and each method picks the client matching the type it returns.
 * Most methods only build a relative path under Hbs, often with dates in yyyy-MM-dd form, and
 * await the client. GetBookingServiceByBookingId, GetBookingByRefNo and BookRoom also reshape the
 * reply.
 */
using CM.Domain;
using Microsoft.Extensions.Options;
using System.Net.Http.Headers;
using System.Web;


namespace CM.ApiClient
{
    public class HbsService: IHbsService
    {
        private IApiClientService<VwBookingQuantity> _clientServiceVw;
        private IApiClientService<RoomTypeForHbs> _roomTypeForHbsService;
        private readonly IExtendedApiClientService<RoomTypeForHbs, HbsSearchModel> _roomTypeSearchService;
        private readonly IApiClientService<BookingModelForHbs> _bookingModelForHbsService;
        private readonly IApiClientService<BookingPriceModel> _clientPriceService;
        /// <summary>
        /// Used for endpoints whose reply is a bare value, such as a decimal cost or a status
        /// update flag.
        /// </summary>
        private readonly IApiClientService<string> _stringService;
        private readonly IApiClientService<Tenant> _tenantService;
        private readonly IApiClientService<Property> _propertyService;
        private readonly IApiClientService<Customer> _customerService;
        private readonly IApiClientService<Room> _roomService;
        private readonly IApiClientService<Coupon> _couponService;
        private readonly IApiClientService<RoomTypeByDate> _roomTypeByDateService;
        private readonly IApiClientService<Booking> _bookingService;
        private readonly IApiClientService<EcoTax> _ecoTaxService;
        private readonly IApiClientService<CM.Domain.BookingService> _bookingServiceService;
        private readonly IApiClientService<TempBooking> _tempBookingService;
        private readonly IApiClientService<Country>_countryService;

        public HbsService(IApiClientService<VwBookingQuantity> clientServiceVw, IApiClientService<RoomTypeForHbs> roomTypeForHbsService, IExtendedApiClientService<RoomTypeForHbs, HbsSearchModel> roomTypeSearchService, 
                IApiClientService<BookingModelForHbs> bookingModelForHbsService, IApiClientService<BookingPriceModel> clientPriceService, IApiClientService<string> stringService, IApiClientService<Tenant> tenantService,
                IApiClientService<Property> propertyService, IApiClientService<Customer> customerService, IApiClientService<Room> roomService, IApiClientService<Coupon> couponService,
                IApiClientService<RoomTypeByDate> roomTypeByDateService, IApiClientService<Booking> bookingService, IApiClientService<EcoTax> ecoTaxService, IApiClientService<CM.Domain.BookingService> bookingServiceService,
                IApiClientService<TempBooking> tempBookingService, IApiClientService<Country> countryService
            )
        {
            _clientServiceVw = clientServiceVw;
            _roomTypeForHbsService = roomTypeForHbsService;
            _roomTypeSearchService = roomTypeSearchService;
            _bookingModelForHbsService = bookingModelForHbsService;
            _clientPriceService = clientPriceService;
            _stringService = stringService;
            _tenantService = tenantService;
            _propertyService = propertyService;
            _customerService = customerService;
            _roomService = roomService;
            _couponService = couponService;
            _roomTypeByDateService = roomTypeByDateService;
            _bookingService = bookingService;
            _ecoTaxService = ecoTaxService;
            _bookingServiceService = bookingServiceService;
            _tempBookingService = tempBookingService;
            _countryService = countryService;
        }

        public async Task<decimal> GetServiceCostForHbs(int quantity, int noOfDays, int boardId)
        {
            // Values are joined into the path in order: quantity 2, 3 days and board 1 give
            // Hbs/GetServiceCostForHbs/2/3/1.
            return await _stringService.GetDecimal("Hbs/GetServiceCostForHbs/"+quantity+"/"+noOfDays+"/"+boardId);
        }
        public async Task<IEnumerable<Country>> GetCountries()
        {
            return await _countryService.GetAll("Hbs/GetCountries");
        }
        public async Task<TempBooking> CreateTempBooking(TempBooking model)
        {
            // Create and update post the same TempBooking type to different paths and return what
            // PostData yields.
            return await _tempBookingService.PostData("Hbs/CreateTempBooking",model);
        }
        public async Task<TempBooking> UpdateTempBooking(TempBooking model)
        {
            return await _tempBookingService.PostData("Hbs/UpdateTempBooking", model);
        }
        public async Task<TempBooking> GetTempBooking(int id)
        {
            // Here the id is concatenated into the path rather than passed as a separate argument.
            return await _tempBookingService.Get("Hbs/GetTempBooking/" + id);
        }
        public async Task<List<BookingServiceMapping>> GetBookingServiceByBookingId(int? id, bool forReport = false)
        {
            var response = new List<BookingServiceMapping>();
            // Fetches the raw BookingService entities and flattens each into a
            // BookingServiceMapping, taking the service name from its Services navigation and
            // turning the payment method id into a label.
            var res = await _bookingServiceService.GetEnumerable("Hbs/GetBookingServiceByBookingId/", id);
            // With no entities the loop is skipped and an empty list is returned.
            if (res.Any())
            {
                foreach (var service in res.ToList())
                {
                    // Payment method mapping: null or 0 gives BILL, 1 gives CASH, and any other
                    // value, for example 2, gives CARD.
                    response.Add(new BookingServiceMapping
                    {
                        Id = service.Id,
                        BookingId = service.BookingId,
                        ServiceName = service.Services.ServiceName,
                        Rate = service.Rate,
                        Quantity = service.Quantity,
                        TotalAmount = service.TotalAmount,
                        BillDate = service.BillDate,
                        PaymentMethod = service.PaymentMethodId.GetValueOrDefault() == 0 ? "BILL" : (service.PaymentMethodId.GetValueOrDefault() == 1 ? "CASH" : "CARD"),
                        VAT = service.VAT,
                        VATPercent = service.VATPercent
                    });
                }
            }
            return response;
        }
        public async Task<EcoTax> GetEcoTaxByBookingId(int? id)
        {
            return await _ecoTaxService.Get("Hbs/GetEcoTaxByBookingId/", id);
        }
        public async Task<Booking> GetBookingByRefNo(string refNo)
        {
            // Only the first booking in the reply is used; an empty reply, or a null first entry,
            // throws InvalidOperationException instead of returning null.
            return (await _bookingService.GetAll("Hbs/GetByBookingRefNo/" + refNo)).FirstOrDefault() ?? throw new InvalidOperationException();
        }
        public async Task<Coupon> GetCouponByFilter(Coupon filter)
        {
            // The filter Coupon is posted as the body and the Coupon that PostData yields is
            // returned.
            return await _couponService.PostData("Hbs/GetCouponByFilter",filter);
        }
        public async Task<IEnumerable<RoomTypeByDate>> GetRoomBookingsByDateRange(int roomTypeId, DateTime currentDate)
        {
            // The path carries the room type id, then the date in yyyy-MM-dd form with the time
            // part dropped.
            return await _roomTypeByDateService.GetAll("Hbs/GetRoomBookingsByDateRange/"+roomTypeId+"/"+ currentDate.ToString("yyyy-MM-dd"));
        }
        public async Task<Room> GetRoomById(int? id)
        {
            return await _roomService.Get("Hbs/GetRoomById/", id);
        }
        public async Task<Customer> GetCustomerById(int? id)
        {
            return await _customerService.Get("Hbs/GetCustomerById/", id);
        }
        public async Task<Property> GetPropertyById(int? id)
        {
            return await _propertyService.Get("Hbs/GetPropertyById/", id);
        }
        public async Task<Tenant> GetTenantById(int? id)
        {
            return await _tenantService.Get("Hbs/GetTenantById/", id);
        }
        public async Task<IEnumerable<RoomTypeForHbs>> GetAllRoomTypes()
        {
            return await _roomTypeForHbsService.GetAll("Hbs/GetRoomTypesForHbs");
        }
        public async Task<IEnumerable<RoomTypeForHbs>> SearchAllRoomTypes(HbsSearchModel model)
        {
            // The only call that uses the extended client, posting the search model and getting a
            // list of room types back.
            return await _roomTypeSearchService.PostData("Hbs/SearchRoomTypesForHbs", model);
        }
        public async Task<RoomTypeForHbs> GetRoomTypes(int id)
        {
            // Same endpoint as GetAllRoomTypes, with the id appended to select one room type.
            return await _roomTypeForHbsService.Get("Hbs/GetRoomTypesForHbs/"+id);
        }
        public async Task<(string bookingRef, decimal totalPayable)> BookRoom(BookingModelForHbs model)
        {
            // The reply is a BookingModelForHbs; only its BookingRefNo and DefaultPrice are
            // returned, as the booking reference and the total payable.
            var result = await _bookingModelForHbsService.PostData("Hbs/BookNow", model);
            return (result.BookingRefNo!, result.DefaultPrice);
        }
        public async Task<bool> UpdateBookingStatus(string bookingRef, int status, string paymentRef, string totalPaid)
        {
            // All four values become path segments and no body is sent: reference B1, status 2,
            // payment P9 and total 100 give Hbs/UpdateBookingStatus/B1/2/P9/100.
            return await _stringService.Post("Hbs/UpdateBookingStatus/"+ bookingRef + "/" + status + "/" + paymentRef + "/" + totalPaid, null);
        }
        public async Task<IEnumerable<VwBookingQuantity>> GetBookingQuantity(DateTime currentDate, int roomTypeId)
        {
            // The order here is date then room type, the reverse of GetRoomBookingsByDateRange.
            return await _clientServiceVw.GetAll("Hbs/GetBookingQuantity/" + currentDate.ToString("yyyy-MM-dd") + "/" + roomTypeId);
        }
        public async Task<BookingPriceModel> GetRoomPriceByDatesWithRange(DateTime? fromDate, DateTime? toDate, int roomTypeId, int ratePlanId, int quantity)
        {
            // Both dates must have values, as .Value throws InvalidOperationException on a null.
            // The path is handed over in two parts: the dates and room type ending in a slash,
            // then rate plan and quantity as the second argument, for example 4/2.
            return await _clientPriceService.Get("Hbs/GetBookingPriceByDatesRange/" + fromDate.Value.ToString("yyyy-MM-dd")+"/" + toDate.Value.ToString("yyyy-MM-dd") + "/" + roomTypeId+"/",ratePlanId+"/"+quantity);
        }
        public async Task<RoomTypeForHbs> GetRoomTypeByName(string name)
        {
            // The name is escaped, so spaces and reserved characters stay in its segment.
            return await _roomTypeForHbsService.Get("Hbs/GetRoomTypesForHbsByName/" + Uri.EscapeDataString(name ?? ""));
        }
    }
}
