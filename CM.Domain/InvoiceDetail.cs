/*
 * Empty class; it holds no values.
 */
namespace CM.Domain;

public class InvoiceDetail
{
}
