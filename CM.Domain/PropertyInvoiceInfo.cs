/*
 * Has no members and so no data.
 */
namespace CM.Domain;

public class PropertyInvoiceInfo
{
}
