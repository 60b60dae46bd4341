/*
 * Declares no properties or methods, so its instances carry no data.
 */
namespace CM.Domain;

public class BookingForGrid
{
}
