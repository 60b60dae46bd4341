/*
 * A public class that holds no data.
 */
namespace CM.Domain;

public class QuotationForGrid
{
}
