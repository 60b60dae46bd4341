/*
 * Declares awaitable operations for a booking flow: service cost, temporary bookings, room type
 * search and pricing, room booking and status updates. It also covers reads of countries, coupons,
 * tenants, properties, customers and rooms.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface IHbsService
    {

        /// <summary>
        /// All three arguments are non-nullable ints, and the result is a decimal.
        /// </summary>
        Task<decimal> GetServiceCostForHbs(int quantity, int noOfDays, int boardId);

        Task<TempBooking> GetTempBooking(int id);
        Task<TempBooking> CreateTempBooking(TempBooking model);
        Task<TempBooking> UpdateTempBooking(TempBooking model);

        Task<IEnumerable<Country>> GetCountries();


        /// <summary>
        /// The filter is itself a Coupon, so the search criteria are set on a Coupon instance.
        /// </summary>
        Task<Coupon> GetCouponByFilter(Coupon filter);
    

        Task<IEnumerable<RoomTypeByDate>> GetRoomBookingsByDateRange(int roomTypeId, DateTime currentDate);

        Task<Booking> GetBookingByRefNo(string refNo);
    



        Task<EcoTax> GetEcoTaxByBookingId(int? id);

        Task<List<BookingServiceMapping>> GetBookingServiceByBookingId(int? id, bool forReport = false);

        Task<Tenant> GetTenantById(int? id);

        Task<Property> GetPropertyById(int? id);

        Task<Customer> GetCustomerById(int? id);

        Task<Room> GetRoomById(int? id);

        Task<IEnumerable<RoomTypeForHbs>> GetAllRoomTypes();

        Task<IEnumerable<RoomTypeForHbs>> SearchAllRoomTypes(HbsSearchModel model);

        Task<RoomTypeForHbs> GetRoomTypes(int id);

        /// <summary>
        /// Returns the booking reference and the total payable together as a named tuple.
        /// </summary>
        Task<(string bookingRef, decimal totalPayable)> BookRoom(BookingModelForHbs model);

 
        Task<RoomTypeForHbs> GetRoomTypeByName(string name);

        Task<IEnumerable<VwBookingQuantity>> GetBookingQuantity(DateTime currentDate, int roomTypeId);

        Task<BookingPriceModel> GetRoomPriceByDatesWithRange(DateTime? fromDate, DateTime? toDate, int roomTypeId, int ratePlanId, int quantity);

        /// <summary>
        /// status is an int, while totalPaid is passed as a string rather than a decimal.
        /// </summary>
        Task<bool> UpdateBookingStatus(string bookingRef, int status, string paymentRef, string totalPaid);



    }
}
