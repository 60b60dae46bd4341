/*
 * Booking record with nullable ids for board, booking type, company, customer, payment method,
 * property, quotation, rate plan, room and tenant, plus guest and kid counts, stay dates and money
 * totals. Id, IsRead and IsRoomBeingUpdated are the only non-nullable value-type members, and they
 * default to 0 and false.
 */
namespace CM.Domain;

public class Booking
{
    public int? Board { get; set; }
    public int? BoardBeforeEdit { get; set; }
    public string BookingRefNo { get; set; }
    public int? BookingType { get; set; }
    public int? Company { get; set; }
    public int? CreatedBy { get; set; }
    public DateTime? CreatedDate { get; set; }
    public int? Customer { get; set; }
    /// <summary>
    /// Customer holds an id and CustomerNavigation holds a whole Customer record. Nothing here
    /// keeps the two in agreement, so code that changes one must set the other itself.
    /// </summary>
    public Customer CustomerNavigation { get; set; }
    /// <summary>
    /// Every money field here is decimal?, so an unset amount is null rather than 0, and a sum must
    /// handle null.
    /// </summary>
    public decimal? Discount { get; set; }
    public string ExitHour { get; set; }
    public DateTime? FromDate { get; set; }
    /// <summary>
    /// FromDate and ToDate are DateTime?, but both BeforeEdit date properties are strings, so
    /// comparing them with the current dates needs a parse or format step.
    /// </summary>
    public string FromDateBeforeEdit { get; set; }
    public string GroupName { get; set; }
    public int? Guests { get; set; }
    public int Id { get; set; }
    public bool IsRead { get; set; }
    public bool IsRoomBeingUpdated { get; set; }
    public int? Kids { get; set; }
    public int? ModifiedBy { get; set; }
    public DateTime? ModifiedDate { get; set; }
    public int? PaymentMethod { get; set; }
    public int? Property { get; set; }
    public int? QuotationId { get; set; }
    public int? RatePlan { get; set; }
    public int? RoomId { get; set; }
    public string RoomTxt { get; set; }
    public int? TenantId { get; set; }
    public DateTime? ToDate { get; set; }
    public string ToDateBeforeEdit { get; set; }
    public decimal? TotalDiscount { get; set; }
    public decimal? TotalPaid { get; set; }
    public decimal? TotalPayable { get; set; }
    public decimal? VAT { get; set; }
}
