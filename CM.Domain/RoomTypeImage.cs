/*
 * A public type with no properties or methods.
 */
namespace CM.Domain;

public class RoomTypeImage
{
}
