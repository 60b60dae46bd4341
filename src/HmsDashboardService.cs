/*
 * Builds the data for a hotel dashboard: one summary record, a list of recent bookings reshaped
 * for display, and a seven-day grid of room availability per room type. The summary and the
 * bookings come straight from API endpoints through typed client services. The availability grid
 * is assembled here. Room types are loaded once. Then, for each type and each of seven days, a
 * booking-quantity call is made and its total is subtracted from the type's default room count.
 * Nothing is kept between calls except the injected services.
 */
using CM.Domain;
using Microsoft.AspNetCore.Http;

namespace CM.ApiClient
{
    public class HmsDashboardService : IHmsDashboardService
    {
        private readonly IApiClientService<HmsDashboard> _clientService;
        private readonly IApiClientService<List<Booking>> _bookingService;
        private readonly IRoomTypeService _roomTypeService;
        private readonly IHbsService _hbsService;
        private readonly IRoomByDateService _roomByDateService;
        public HmsDashboardService(IApiClientService<HmsDashboard> clientService, IApiClientService<List<Booking>> bookingService, IRoomTypeService roomTypeService, IRoomByDateService roomByDateService, IHbsService hbsService)
        {
            _clientService = clientService;
            _bookingService = bookingService;
            _roomTypeService = roomTypeService;
            _roomByDateService = roomByDateService;
            _hbsService = hbsService;
        }

        public async Task<HmsDashboard> GetDashboard()
        {
            // Fetches the single dashboard record, passing 0 in the id position where the other
            // services pass a record key.
            return await _clientService.Get("HmsDashboard", 0);
        }

        public async Task<List<HmsDashboardBooking>> GetRecent5BookingsForDashboard()
        {
            var dashboardBookings = new List<HmsDashboardBooking>();
            // Bookings are mapped one to one, so the result has as many entries as the server
            // returns, in the server's order.
            var bookings = await _bookingService.Get("HmsDashboard/GetRecent5BookingsForDashboard", 0);

            foreach (var booking in bookings)
            {
                // Keeps the text after the first "x" in RoomTxt. For "2xDouble", IndexOf gives 1,
                // the start is 2 and the length is 8 - 2 = 6, giving "Double". With no "x",
                // IndexOf gives -1, the start becomes 0 and the whole text is kept. Each booking
                // must carry a RoomTxt and a CustomerNavigation, since both are read directly.
                string roomType = booking.RoomTxt.Substring(booking.RoomTxt.IndexOf("x") + 1,
                    booking.RoomTxt.Length - (booking.RoomTxt.IndexOf("x") + 1));

                dashboardBookings.Add(new HmsDashboardBooking
                {
                    Name = booking.CustomerNavigation.FirstName,
                    From = booking.FromDate,
                    Till = booking.ToDate,
                    RoomType = roomType,
                    TotalPayable = booking.TotalPayable,
                    Surname = booking.CustomerNavigation.Surname
                });
            }
            return dashboardBookings;
        }

        public async Task<List<HmsDashboardAvailableRooms1>> GetAvailableRoomsForDashboard()
        {
            var availableRooms = new List<HmsDashboardAvailableRooms1>();
            var vm = new RoomViewModel();
            vm.RoomTypes = (await _roomTypeService.GetRoomsWithBoardTypeAndProperty()).ToList();
            //get  current date and next 6 day
            var currentDate = DateTime.Now;
            var enddate = currentDate.AddDays(6);
            //list of distinct day and room count by date for next 7 days
            vm.RoomByDates = (await _roomByDateService.GetRoomByDatesWithRange(currentDate, enddate)).ToList();

            // One output row per room type, in the order the room type service returns them.
            foreach (var room in vm.RoomTypes)
            {

                HmsDashboardAvailableRooms1 availableRoom = new HmsDashboardAvailableRooms1
                { RoomType = room.RoomTypeName };

                // Offsets 0 to 6 give seven days starting today. With three room types this makes
                // 21 booking-quantity calls, awaited one after another.
                for (int i = 0; i < 7; i++)
                {
                    DateTime date = currentDate.AddDays(i);
                    var noOfReservedRooms = await GetNoOfReservations(date, room.Id);
                    // Nullable arithmetic: 10 default rooms with 3 reserved gives 7. If
                    // DefaultAvailableRooms is null the result is null, and it is stored as 0
                    // below. More reservations than default rooms gives a negative number, which
                    // is stored as it is.
                    int? availableRoomForTheDay = room.DefaultAvailableRooms - noOfReservedRooms;

                    // Each offset fills its own fixed trio of properties: rooms left, rooms
                    // reserved, and the type's default room count, with null stored as 0.
                    if (i == 0)
                    {
                        availableRoom.FirstDay = availableRoomForTheDay ?? 0;
                        availableRoom.FirstDayOccupiedRooms = noOfReservedRooms ?? 0;
                        availableRoom.FirstDayAvailableRooms = room.DefaultAvailableRooms ?? 0;
                    }
                    else if (i == 1)
                    {
                        availableRoom.SecondDay = availableRoomForTheDay ?? 0;
                        availableRoom.SecondDayOccupiedRooms = noOfReservedRooms ?? 0;
                        availableRoom.SecondDayAvailabledRooms = room.DefaultAvailableRooms ?? 0;
                    }
                    else if (i == 2)
                    {
                        availableRoom.ThirdDay = availableRoomForTheDay ?? 0;
                        availableRoom.ThirdDayOccupiedRooms = noOfReservedRooms ?? 0;
                        availableRoom.ThirdDayAvailableRooms = room.DefaultAvailableRooms ?? 0;
                    }
                    else if (i == 3)
                    {
                        availableRoom.FourthDay = availableRoomForTheDay ?? 0;
                        availableRoom.FourthDayOccupiedRooms = noOfReservedRooms ?? 0;
                        availableRoom.FourthDayAvailabledRooms = room.DefaultAvailableRooms ?? 0;
                    }
                    else if (i == 4)
                    {
                        availableRoom.FifthDay = availableRoomForTheDay ?? 0;
                        availableRoom.FifthDayOccupiedRooms = noOfReservedRooms ?? 0;
                        availableRoom.FifthDayAvailableRooms = room.DefaultAvailableRooms ?? 0;
                    }
                    else if (i == 5)
                    {
                        availableRoom.SixthDay = availableRoomForTheDay ?? 0;
                        availableRoom.SixthDayOccupiedRooms = noOfReservedRooms ?? 0;
                        availableRoom.SixthDayAvailableRooms = room.DefaultAvailableRooms ?? 0;
                    }
                    else if (i == 6)
                    {
                        availableRoom.SeventhDay = availableRoomForTheDay ?? 0;
                        availableRoom.SeventhDayOccupiedRooms = noOfReservedRooms ?? 0;
                        availableRoom.SeventhDayAvailableedRooms = room.DefaultAvailableRooms ?? 0;
                    }
                }
                availableRooms.Add(availableRoom);
            }

            return availableRooms;
        }

        /// <summary>
        /// Sums the Quantity of every row the service returns for that date and room type; an empty
        /// result gives 0.
        /// </summary>
        private async Task<int?> GetNoOfReservations(DateTime dateTime, int roomId)
        {
            var vwBookingQty = await _hbsService.GetBookingQuantity(dateTime, roomId);
            return vwBookingQty.Sum(x => x.Quantity);
        }
    }
}
