/*
 * Dashboard line with guest name and surname, room type, nullable From and Till dates, and
 * nullable total payable.
 */
namespace CM.Domain;

public class HmsDashboardBooking
{
    public DateTime? From { get; set; }
    public string Name { get; set; }
    public string RoomType { get; set; }
    public string Surname { get; set; }
    public DateTime? Till { get; set; }
    public decimal? TotalPayable { get; set; }
}
