/*
 * Holds one RoomType string and, for each of seven days named First to Seventh, three nullable
 * ints: the day value, the available rooms and the occupied rooms. Members are ordered by name
 * rather than by day, so FifthDay comes before FirstDay, and null means no value was supplied, not
 * zero.
 */
namespace CM.Domain;

public class HmsDashboardAvailableRooms1
{
    public int? FifthDay { get; set; }
    public int? FifthDayAvailableRooms { get; set; }
    public int? FifthDayOccupiedRooms { get; set; }
    public int? FirstDay { get; set; }
    public int? FirstDayAvailableRooms { get; set; }
    public int? FirstDayOccupiedRooms { get; set; }
    public int? FourthDay { get; set; }
    public int? FourthDayAvailabledRooms { get; set; }
    public int? FourthDayOccupiedRooms { get; set; }
    public string RoomType { get; set; }
    public int? SecondDay { get; set; }
    public int? SecondDayAvailabledRooms { get; set; }
    public int? SecondDayOccupiedRooms { get; set; }
    public int? SeventhDay { get; set; }
    public int? SeventhDayAvailableedRooms { get; set; }
    public int? SeventhDayOccupiedRooms { get; set; }
    public int? SixthDay { get; set; }
    public int? SixthDayAvailableRooms { get; set; }
    public int? SixthDayOccupiedRooms { get; set; }
    public int? ThirdDay { get; set; }
    public int? ThirdDayAvailableRooms { get; set; }
    public int? ThirdDayOccupiedRooms { get; set; }
}
