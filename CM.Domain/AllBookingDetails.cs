/*
 * An empty public type with no properties, fields or methods.
 */
namespace CM.Domain;

public class AllBookingDetails
{
}
