/*
 * A public class with no properties or methods.
 */
namespace CM.Domain;

public class CompanyPaymentHistory
{
}
