/*
 * Room type with a non-nullable Id, a name and a nullable default count of available rooms.
 */
namespace CM.Domain;

public class RoomType
{
    public int? DefaultAvailableRooms { get; set; }
    public int Id { get; set; }
    public string RoomTypeName { get; set; }
}
