/*
 * Empty type; its instances carry no values.
 */
namespace CM.Domain;

public class QuotationDetails
{
}
