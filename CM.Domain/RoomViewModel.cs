/*
 * Pairs a list of RoomType records with a list of RoomTypeByDate records; both are null until
 * assigned.
 */
namespace CM.Domain;

public class RoomViewModel
{
    public List<RoomTypeByDate> RoomByDates { get; set; }
    public List<RoomType> RoomTypes { get; set; }
}
