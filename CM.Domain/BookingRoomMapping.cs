/*
 * Links a booking id to a room id with quantity, rate and amount. Every member except Id is
 * nullable.
 */
namespace CM.Domain;

public class BookingRoomMapping
{
    public decimal? Amount { get; set; }
    public int? BookingId { get; set; }
    public int Id { get; set; }
    public int? Quantity { get; set; }
    public decimal? Rate { get; set; }
    public int? RoomId { get; set; }
}
