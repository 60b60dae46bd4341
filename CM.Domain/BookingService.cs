/*
 * Service charge on a booking: booking, service and payment method ids, quantity, rate, VAT
 * percent and bill date, plus the linked Service record in Services.
 */
namespace CM.Domain;

public class BookingService
{
    public DateTime? BillDate { get; set; }
    public int? BookingId { get; set; }
    public int? CreatedBy { get; set; }
    public DateTime? CreatedDate { get; set; }
    public int Id { get; set; }
    public int? PaymentMethodId { get; set; }
    public int? Quantity { get; set; }
    public decimal? Rate { get; set; }
    public int? ServiceId { get; set; }
    public Service Services { get; set; }
    /// <summary>
    /// TotalAmount and VAT are non-nullable, so they read 0 when unset, while Rate and VATPercent
    /// can be null.
    /// </summary>
    public decimal TotalAmount { get; set; }
    public decimal VAT { get; set; }
    public decimal? VATPercent { get; set; }
}
