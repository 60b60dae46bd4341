/*
 * Flattened service line in which the service and the payment method appear as name strings
 * instead of ids. Every amount, VAT and quantity field is nullable, so a missing value is null
 * rather than 0.
 */
namespace CM.Domain;

public class BookingServiceMapping
{
    public DateTime? BillDate { get; set; }
    public int? BookingId { get; set; }
    public int Id { get; set; }
    public string PaymentMethod { get; set; }
    public int? Quantity { get; set; }
    public decimal? Rate { get; set; }
    public string ServiceName { get; set; }
    public decimal? TotalAmount { get; set; }
    public decimal? VAT { get; set; }
    public decimal? VATPercent { get; set; }
}
