/*
 * Declares no properties or methods and holds no data.
 */
namespace CM.Domain;

public class BookingType
{
}
