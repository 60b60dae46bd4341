/*
 * Forwards notification create, read, update and delete calls to the API through one typed client,
 * plus one call that marks notifications as read.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public class NotificationService : INotificationService
    {
        private readonly IApiClientService<Notification> _clientService;

        public NotificationService(IApiClientService<Notification> clientService)
        {
            _clientService = clientService;
        }

        public async Task<bool> Delete(int? id)
        {
            return await _clientService.Delete("Notifications/", id);
        }

        public async Task<Notification> Get(int? id)
        {
            return await _clientService.Get("Notifications/", id);
        }

        public async Task<IEnumerable<Notification>> GetAll()
        {
            return await _clientService.GetAll("Notifications");
        }

        public async Task<bool> Post(Notification model)
        {
            return await _clientService.Post("Notifications", model);
        }

        public async Task<bool> Put(Notification model, int? id)
        {
            return await _clientService.Put("Notifications/", model, id);
        }
        public async Task<IEnumerable<Notification>> MarkNotificationsAsRead()
        {
            // Marking as read is requested through GetAll on its own path, so the call returns a
            // notification sequence rather than a success flag.
            return await _clientService.GetAll("Notifications/MarkNotificationsAsRead");
        }
    }
}
