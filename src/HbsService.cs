using CM.Domain;
using Microsoft.Extensions.Options;
using System.Net.Http.Headers;
using System.Web;


namespace CM.ApiClient
{
    /// <summary>
    /// Client for the public booking flow under the "Hbs" routes: room search, prices, coupons,
    /// temporary and confirmed bookings, and services.
    /// </summary>
    public class HbsService: IHbsService
    {
        private IApiClientService<VwBookingQuantity> _clientServiceVw;
        private IApiClientService<RoomTypeForHbs> _clientService1;
        private readonly IExtendedApiClientService<RoomTypeForHbs, HbsSearchModel> _clientService2;
        private readonly IApiClientService<BookingModelForHbs> _clientService3;
        private readonly IApiClientService<BookingPriceModel> _clientPriceService;
        private readonly IApiClientService<string> _clientService4;
        private readonly IApiClientService<Tenant> _clientService10;
        private readonly IApiClientService<Property> _clientService9;
        private readonly IApiClientService<Customer> _clientService8;
        private readonly IApiClientService<Room> _clientService13;
        private readonly IApiClientService<Coupon> _clientService14;
        private readonly IApiClientService<RoomTypeByDate> _clientService15;
        private readonly IApiClientService<Booking> _clientService7;
        private readonly IApiClientService<EcoTax> _clientService11;
        private readonly IApiClientService<CM.Domain.BookingService> _clientService12;
        private readonly IApiClientService<TempBooking> _clientService5;
        private readonly IApiClientService<Country>_clientService6;

        public HbsService(IApiClientService<VwBookingQuantity> clientServiceVw, IApiClientService<RoomTypeForHbs> clientService1, IExtendedApiClientService<RoomTypeForHbs, HbsSearchModel> clientService2, 
                IApiClientService<BookingModelForHbs> clientService3, IApiClientService<BookingPriceModel> clientPriceService, IApiClientService<string> clientService4, IApiClientService<Tenant> clientService10,
                IApiClientService<Property> clientService9, IApiClientService<Customer> clientService8, IApiClientService<Room> clientService13, IApiClientService<Coupon> clientService14,
                IApiClientService<RoomTypeByDate> clientService15, IApiClientService<Booking> clientService7, IApiClientService<EcoTax> clientService11, IApiClientService<CM.Domain.BookingService> clientService12,
                IApiClientService<TempBooking> clientService5, IApiClientService<Country> clientService6
            )
        {
            _clientServiceVw = clientServiceVw;
            _clientService1 = clientService1;
            _clientService2 = clientService2;
            _clientService3 = clientService3;
            _clientPriceService = clientPriceService;
            _clientService4 = clientService4;
            _clientService10 = clientService10;
            _clientService9 = clientService9;
            _clientService8 = clientService8;
            _clientService13 = clientService13;
            _clientService14 = clientService14;
            _clientService15 = clientService15;
            _clientService7 = clientService7;
            _clientService11 = clientService11;
            _clientService12 = clientService12;
            _clientService5 = clientService5;
            _clientService6 = clientService6;
        }

        public async Task<decimal> GetServiceCostForHbs(int quantity, int noOfDays, int boardId)
        {
            // The string client's GetDecimal result is converted again so the method always
            // returns decimal.
            var res = await _clientService4.GetDecimal("Hbs/GetServiceCostForHbs/"+quantity+"/"+noOfDays+"/"+boardId);
            return Convert.ToDecimal(res);
        }
        public async Task<IEnumerable<Country>> GetCountries()
        {
            return await _clientService6.GetAll("Hbs/GetCountries");
        }
        public async Task<TempBooking> CreateTempBooking(TempBooking model)
        {
            return await _clientService5.PostData("Hbs/CreateTempBooking",model);
        }
        public async Task<TempBooking> UpdateTempBooking(TempBooking model)
        {
            return await _clientService5.PostData("Hbs/UpdateTempBooking", model);
        }
        public async Task<TempBooking> GetTempBooking(int id)
        {
            return await _clientService5.Get("Hbs/GetTempBooking/" + id);
        }
        public async Task<List<BookingServiceMapping>> GetBookingServiceByBookingId(int? id, bool forReport = false)
        {
            var response = new List<BookingServiceMapping>();
            // The id is appended to a path ending in a slash; a null id yields a path with no id.
            var res = await _clientService12.GetEnumerable("Hbs/GetBookingServiceByBookingId/", id);
            if (res.Any())
            {
                foreach (var service in res.ToList())
                {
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
            return await _clientService11.Get("Hbs/GetEcoTaxByBookingId/", id);
        }
        public async Task<Booking> GetBookingByRefNo(string refNo)
        {
            // Only the first booking matching the reference is returned; no match throws
            // InvalidOperationException instead of returning null.
            return (await _clientService7.GetAll("Hbs/GetByBookingRefNo/" + refNo)).FirstOrDefault() ?? throw new InvalidOperationException();
        }
        public async Task<Coupon> GetCouponByFilter(Coupon filter)
        {
            // The filter is posted as the body, so the match criteria come from whichever Coupon
            // fields are set.
            return await _clientService14.PostData("Hbs/GetCouponByFilter",filter);
        }
        public async Task<IEnumerable<RoomTypeByDate>> GetRoomBookingsByDateRange(int roomTypeId, DateTime currentDate)
        {
            // The date is sent as yyyy-MM-dd, so bookings are looked up by day with the time
            // ignored.
            return await _clientService15.GetAll("Hbs/GetRoomBookingsByDateRange/"+roomTypeId+"/"+ currentDate.ToString("yyyy-MM-dd"));
        }
        public async Task<Room> GetRoomById(int? id)
        {
            return await _clientService13.Get("Hbs/GetRoomById/", id);
        }
        public async Task<Customer> GetCustomerById(int? id)
        {
            return await _clientService8.Get("Hbs/GetCustomerById/", id);
        }
        public async Task<Property> GetPropertyById(int? id)
        {
            return await _clientService9.Get("Hbs/GetPropertyById/", id);
        }
        public async Task<Tenant> GetTenantById(int? id)
        {
            return await _clientService10.Get("Hbs/GetTenantById/", id);
        }
        public async Task<IEnumerable<RoomTypeForHbs>> GetAllRoomTypes()
        {
            return await _clientService1.GetAll("Hbs/GetRoomTypesForHbs");
        }
        public async Task<IEnumerable<RoomTypeForHbs>> SearchAllRoomTypes(HbsSearchModel model)
        {
            // Uses the extended client, so a failed search gives an empty list rather than an
            // error.
            return await _clientService2.PostData("Hbs/SearchRoomTypesForHbs", model);
        }
        public async Task<RoomTypeForHbs> GetRoomTypes(int id)
        {
            return await _clientService1.Get("Hbs/GetRoomTypesForHbs/"+id);
        }
        public async Task<(string bookingRef, decimal totalPayable)> BookRoom(BookingModelForHbs model)
        {
            var result = await _clientService3.PostData("Hbs/BookNow", model);
            // Throws a NullReferenceException if the post returns no booking, since result is
            // dereferenced directly.
            return (result.BookingRefNo!, result.DefaultPrice);
        }
        public async Task<bool> UpdateBookingStatus(string bookingRef, int status, string paymentRef, string totalPaid)
        {
            // All four values go into path segments unencoded, so a reference or amount with a
            // slash or a culture decimal separator changes the route.
            return await _clientService4.Post("Hbs/UpdateBookingStatus/"+ bookingRef + "/" + status + "/" + paymentRef + "/" + totalPaid, null);
        }
        public async Task<IEnumerable<VwBookingQuantity>> GetBookingQuantity(DateTime currentDate, int roomTypeId)
        {
            // Date first, then room type, matching the route segment order.
            return await _clientServiceVw.GetAll("Hbs/GetBookingQuantity/" + currentDate.ToString("yyyy-MM-dd") + "/" + roomTypeId);
        }
        public async Task<BookingPriceModel> GetRoomPriceByDatesWithRange(DateTime? fromDate, DateTime? toDate, int roomTypeId, int ratePlanId, int quantity)
        {
            // Both dates must have a value or .Value throws. The path splits across the two
            // arguments, so the id part here is "ratePlanId/quantity", for example "3/2".
            return await _clientPriceService.Get("Hbs/GetBookingPriceByDatesRange/" + fromDate.Value.ToString("yyyy-MM-dd")+"/" + toDate.Value.ToString("yyyy-MM-dd") + "/" + roomTypeId+"/",ratePlanId+"/"+quantity);
        }
        public async Task<RoomTypeForHbs> GetRoomTypeByName(string name)
        {
            // The name is escaped, so spaces and reserved characters stay in its segment.
            return await _clientService1.Get("Hbs/GetRoomTypesForHbsByName/" + Uri.EscapeDataString(name ?? ""));
        }
    }
}
