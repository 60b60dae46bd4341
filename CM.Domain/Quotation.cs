/*
 * Quotation with company, customer, property and tenant ids, a Group text and audit fields.
 * BookingId is an int array, so one quotation can list several bookings, and the array is null
 * until it is assigned.
 */
namespace CM.Domain;

public class Quotation
{
    public int[] BookingId { get; set; }
    public int? CompanyId { get; set; }
    public int? CreatedBy { get; set; }
    public DateTime? CreatedDate { get; set; }
    public int? CustomerId { get; set; }
    public string Group { get; set; }
    public int Id { get; set; }
    public int? ModifiedBy { get; set; }
    public int? Property { get; set; }
    public int? TenantId { get; set; }
}
