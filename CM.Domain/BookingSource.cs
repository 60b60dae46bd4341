/*
 * Has no members, so instances carry nothing.
 */
namespace CM.Domain;

public class BookingSource
{
}
