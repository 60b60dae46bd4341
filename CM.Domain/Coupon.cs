/*
 * A public class that declares no members.
 */
namespace CM.Domain;

public class Coupon
{
}
