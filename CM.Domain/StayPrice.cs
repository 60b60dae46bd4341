/*
 * Has no members; BookingPriceModel keeps a list of these.
 */
namespace CM.Domain;

public class StayPrice
{
}
