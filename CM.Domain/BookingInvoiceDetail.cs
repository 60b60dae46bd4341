/*
 * A public class with no members and so no state.
 */
namespace CM.Domain;

public class BookingInvoiceDetail
{
}
