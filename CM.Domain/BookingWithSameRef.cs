/*
 * An empty public type with no state.
 */
namespace CM.Domain;

public class BookingWithSameRef
{
}
