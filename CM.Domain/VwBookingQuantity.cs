/*
 * Holds one nullable Quantity integer.
 */
namespace CM.Domain;

public class VwBookingQuantity
{
    public int? Quantity { get; set; }
}
