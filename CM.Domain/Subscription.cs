/*
 * Empty type without properties.
 */
namespace CM.Domain;

public class Subscription
{
}
