/*
 * Declares awaitable reads of the dashboard summary, recent bookings and available rooms; none of
 * them takes arguments.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface IHmsDashboardService
    {
        Task<HmsDashboard> GetDashboard();
        Task<List<HmsDashboardBooking>> GetRecent5BookingsForDashboard();
        Task<List<HmsDashboardAvailableRooms1>> GetAvailableRoomsForDashboard();
    }
}
