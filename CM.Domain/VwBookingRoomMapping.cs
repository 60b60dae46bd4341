/*
 * Holds a nullable Quantity and a ShortName string.
 */
namespace CM.Domain;

public class VwBookingRoomMapping
{
    public int? Quantity { get; set; }
    public string ShortName { get; set; }
}
