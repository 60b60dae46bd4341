/*
 * Declares awaitable CRUD for Notification; MarkNotificationsAsRead takes no arguments and returns
 * Notification records.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface INotificationService
    {
        Task<Notification> Get(int? id);
        Task<IEnumerable<Notification>> GetAll();
        Task<bool> Post(Notification model);
        Task<bool> Put(Notification model, int? id);
        Task<bool> Delete(int? id);
        Task<IEnumerable<Notification>> MarkNotificationsAsRead();
    }
}
