/*
 * Empty type: no fields, properties or methods.
 */
namespace CM.Domain;

public class BookingInvoiceForDetailGrid
{
}
