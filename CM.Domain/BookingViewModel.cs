/*
 * Groups a new Booking and a new Customer with a payment method id, a customer email and an eco
 * tax flag.
 */
namespace CM.Domain;

public class BookingViewModel
{
    public bool AddEcoTax { get; set; }
    public string CustEmail { get; set; }
    public Booking NewBooking { get; set; }
    public Customer NewCustomer { get; set; }
    public int? PaymentMethodId { get; set; }
}
