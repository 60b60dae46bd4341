/*
 * Declares an empty class.
 */
namespace CM.Domain;

public class RoomTypeServiceMapping
{
}
