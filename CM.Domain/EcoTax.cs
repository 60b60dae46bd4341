/*
 * Eco tax charge on a booking, with bill date, payment method id and the amounts payable and paid.
 * Id is the only non-nullable member.
 */
namespace CM.Domain;

public class EcoTax
{
    public DateTime? BillDate { get; set; }
    public int? BookingId { get; set; }
    public int Id { get; set; }
    public int? PaymentMethodId { get; set; }
    public decimal? TotalPaid { get; set; }
    public decimal? TotalPayable { get; set; }
}
