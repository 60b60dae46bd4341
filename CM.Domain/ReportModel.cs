/*
 * Carries nullable room and room status ids.
 */
namespace CM.Domain;

public class ReportModel
{
    public int? RoomId { get; set; }
    public int? RoomStatusId { get; set; }
}
