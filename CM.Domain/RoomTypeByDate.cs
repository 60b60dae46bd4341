/*
 * Declares no members; RoomViewModel holds a list of it.
 */
namespace CM.Domain;

public class RoomTypeByDate
{
}
