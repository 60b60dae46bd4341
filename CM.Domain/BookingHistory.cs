/*
 * Entry pairing an action text and time with nullable booking, property and tenant ids.
 */
namespace CM.Domain;

public class BookingHistory
{
    public DateTime? ActionDateTime { get; set; }
    public string ActionDesc { get; set; }
    public int? BookingId { get; set; }
    public int? PropertyId { get; set; }
    public int? TenantId { get; set; }
}
