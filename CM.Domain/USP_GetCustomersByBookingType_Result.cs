/*
 * Customer-shaped row that matches Customer by name and type in all but five properties. It lacks
 * CreatedBy, CreatedDate, ModifiedBy, ModifiedDate and TenantId, so copying between the two moves
 * seventeen properties and leaves those five unset.
 */
namespace CM.Domain;

public class USP_GetCustomersByBookingType_Result
{
    public int? BookingId { get; set; }
    public string BookingRefNo { get; set; }
    public string City { get; set; }
    public string Country { get; set; }
    public string Email { get; set; }
    public string FirstName { get; set; }
    public DateTime? FromDate { get; set; }
    public int Id { get; set; }
    public string IdentityProof { get; set; }
    public int? NoOfNights { get; set; }
    public int? NoOfPerson { get; set; }
    public string Phone { get; set; }
    public decimal? Refund { get; set; }
    public string RoomNo { get; set; }
    public int? Status { get; set; }
    public string Surname { get; set; }
    public DateTime? ToDate { get; set; }
}
