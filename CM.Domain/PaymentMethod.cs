/*
 * Has no members, so it carries no state.
 */
namespace CM.Domain;

public class PaymentMethod
{
}
