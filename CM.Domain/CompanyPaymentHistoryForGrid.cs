/*
 * Empty type holding no state.
 */
namespace CM.Domain;

public class CompanyPaymentHistoryForGrid
{
}
