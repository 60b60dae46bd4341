/*
 * Sends booking-to-room mapping operations to the BookingRoomMappings route through the generic
 * API client, plus two lookups that tie a mapping to a booking. Deleting by booking goes through
 * the Bookings route instead. A mapping for a booking and room pair is fetched through a path that
 * combines both ids.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public class BookingRoomMappingService : IBookingRoomMappingService
    {
        private readonly IApiClientService<BookingRoomMapping> _clientService;
        public BookingRoomMappingService(IApiClientService<BookingRoomMapping> clientService)
        {
            _clientService = clientService;
        }


        public async Task<bool> Delete(int? id)
        {
            return await _clientService.Delete("BookingRoomMappings/", id);
        }
        public async Task<bool> DeleteByBookingId(int? id)
        {
            // The route ends in '?id=', so the id appended by the client lands as a query value; 9
            // gives Bookings/DeleteBookingRoomMappingByBookingId?id=9.
            return await _clientService.Delete("Bookings/DeleteBookingRoomMappingByBookingId?id=", id);
        }


        public async Task<BookingRoomMapping> Get(int? id)
        {
            return await _clientService.Get("BookingRoomMappings/", id);
        }

        public async Task<IEnumerable<BookingRoomMapping>> GetAll()
        {
            return await _clientService.GetAll("BookingRoomMappings");
        }

        public async Task<bool> Post(BookingRoomMapping model)
        {
            return await _clientService.Post("BookingRoomMappings", model);
        }

        public async Task<bool> Put(BookingRoomMapping model, int? id)
        {
            return await _clientService.Put("BookingRoomMappings/", model, id);
        }

        public async Task<BookingRoomMapping> GetMappingByBookingAndRoomId(int? bookingId, int? roomId)
        {
            // The booking id is built into the path and the room id is passed as the id, giving
            // .../GetMappingByBookingAndRoomId/4/11 for booking 4 and room 11. A null booking id
            // concatenates as an empty segment.
            return await _clientService.Get("BookingRoomMappings/GetMappingByBookingAndRoomId/" + bookingId + "/", roomId);
        }
    }
}
