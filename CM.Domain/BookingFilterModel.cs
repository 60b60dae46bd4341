/*
 * An empty public class; it declares no members.
 */
namespace CM.Domain;

public class BookingFilterModel
{
}
