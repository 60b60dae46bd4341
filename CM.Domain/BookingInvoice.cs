/*
 * Invoice number text and a non-nullable InvoiceDate, which reads DateTime.MinValue until it is
 * set.
 */
namespace CM.Domain;

public class BookingInvoice
{
    public DateTime InvoiceDate { get; set; }
    public string InvoiceNo { get; set; }
}
