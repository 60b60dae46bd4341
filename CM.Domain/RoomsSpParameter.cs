/*
 * Nullable Fromdate and Todate range, person count, service id and single room id, plus a RoomIds
 * array for passing several rooms at once.
 */
namespace CM.Domain;

public class RoomsSpParameter
{
    public DateTime? Fromdate { get; set; }
    public int? NoOfPersons { get; set; }
    public int? RoomId { get; set; }
    public int[] RoomIds { get; set; }
    public int? ServiceId { get; set; }
    public DateTime? Todate { get; set; }
}
