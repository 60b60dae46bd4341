/*
 * A public type with no members.
 */
namespace CM.Domain;

public class RoomStatus
{
}
