/*
 * Client for RoomTypes, covering create, read, update, delete and list of room types, a list with
 * board type and property attached, and a per-property room-count query whose rows are copied into
 * a List. The constructor takes nineteen typed clients, one per reply type, and keeps each in a
 * read-only field. The availability count method makes no network call and returns its default
 * argument.
 */
using CM.Domain;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace CM.ApiClient
{
    public class RoomTypeService : IRoomTypeService
    {
        private readonly IApiClientService<RoomType> _clientService;
        private readonly IApiClientService<VwBookingQuantity> _clientServiceVw;
        private readonly IApiClientService<USP_GetRoomTypeswithRoomCount_Result> _roomCountService;
        private readonly IApiClientService<RoomTypeForHbs> _roomTypeForHbsService;
        private readonly IApiClientService<HbsSearchModel> _hbsSearchModelService;
        private readonly IApiClientService<BookingModelForHbs> _bookingModelForHbsService;

        /// <summary>
        /// Clients are typed by reply: BookingPriceModel for price results, and string for replies
        /// read as text.
        /// </summary>
        private readonly IApiClientService<BookingPriceModel> _clientPriceService;
        private readonly IApiClientService<string> _stringService;
        private readonly IApiClientService<Tenant> _tenantService;
        private readonly IApiClientService<Property> _propertyService;

        private readonly IApiClientService<Customer> _customerService;
        private readonly IApiClientService<Room> _roomService;
        private readonly IApiClientService<Coupon> _couponService;
        private readonly IApiClientService<RoomTypeByDate> _roomTypeByDateService;
        private readonly IApiClientService<Booking> _bookingService;
        private readonly IApiClientService<EcoTax> _ecoTaxService;
        /// <summary>
        /// The type argument is spelled out as CM.Domain.BookingService so that the domain's
        /// BookingService is the type meant.
        /// </summary>
        private readonly IApiClientService<CM.Domain.BookingService> _bookingServiceService;
        private readonly IApiClientService<TempBooking> _tempBookingService;
        private readonly IApiClientService<Country> _countryService;

        /// <summary>
        /// Each argument is stored unchanged in its matching field; none is checked for null here.
        /// </summary>
        public RoomTypeService(IApiClientService<RoomType> clientService, IApiClientService<VwBookingQuantity> clientServiceVw, IApiClientService<USP_GetRoomTypeswithRoomCount_Result> roomCountService, IApiClientService<RoomTypeForHbs> roomTypeForHbsService, IApiClientService<HbsSearchModel> hbsSearchModelService, IApiClientService<BookingModelForHbs> bookingModelForHbsService, IApiClientService<BookingPriceModel> clientPriceService, IApiClientService<string> stringService, IApiClientService<Tenant> tenantService, IApiClientService<Property> propertyService, IApiClientService<Customer> customerService, IApiClientService<Room> roomService, IApiClientService<Coupon> couponService, IApiClientService<RoomTypeByDate> roomTypeByDateService, IApiClientService<Booking> bookingService, IApiClientService<EcoTax> ecoTaxService, IApiClientService<CM.Domain.BookingService> bookingServiceService, IApiClientService<TempBooking> tempBookingService, IApiClientService<Country> countryService)
        {
            _clientService = clientService;
            _clientServiceVw = clientServiceVw;
            _roomCountService = roomCountService;
            _roomTypeForHbsService = roomTypeForHbsService;
            _hbsSearchModelService = hbsSearchModelService;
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

        public async Task<bool> Delete(int? id)
        {
            return await _clientService.Delete("RoomTypes/", id);
        }
        public async Task<RoomType> Get(int? id)
        {
            return await _clientService.Get("RoomTypes/", id);
        }
        public async Task<IEnumerable<RoomType>> GetAll()
        {
            return await _clientService.GetAll("RoomTypes");
        }
        /// <summary>
        /// Same route name as the Rooms client's GetRoomsWithBoardTypeAndProperty, but under
        /// RoomTypes, so it returns RoomType records.
        /// </summary>
        public async Task<IEnumerable<RoomType>> GetRoomsWithBoardTypeAndProperty()
        {
            return await _clientService.GetAll("RoomTypes/GetRoomsWithBoardTypeAndProperty");
        }
        public async Task<bool> Post(RoomType model)
        {
            return await _clientService.Post("RoomTypes", model);
        }
        public async Task<bool> Put(RoomType model, int? id)
        {
            return await _clientService.Put("RoomTypes/", model, id);
        }
        public async Task<List<USP_GetRoomTypeswithRoomCount_Result>> GetRoomTypeswithRoomCount(int? propertyId)
        {
            // propertyId is passed as the id argument, and ToList materializes the reply so the
            // caller gets a List rather than a lazy sequence.
            var data = await _roomCountService.GetEnumerable("RoomTypes/GetRoomTypeswithRoomCount/", propertyId);
            return data.ToList();
        }

        /// <summary>
        /// Returns defaultAvailableRooms unchanged, since roomByDates, roomTypeId and currentDate
        /// do not enter the result; passing 5 yields 5 for any date. Unlike the rest of the class
        /// it is synchronous and makes no API call.
        /// </summary>
        public int GetRoomTypeAvailablityCount(IEnumerable<RoomTypeByDate> roomByDates, int? roomTypeId, DateTime? currentDate, int defaultAvailableRooms)
        {
            return defaultAvailableRooms;
        }
    }
}
