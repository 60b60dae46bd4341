/*
 * Forwards daily reminder requests to the DailyReminders endpoints through one injected generic
 * client and returns its result as is; a single reminder is looked up by date rather than by id.
 */
using CM.Domain;
using Microsoft.Extensions.Options;
using System.Net.Http.Headers;
using System.Web;


namespace CM.ApiClient
{
    public class DailyReminderService: IDailyReminderService
    {
        private readonly IApiClientService<DailyReminder> _clientService;

        public DailyReminderService(IApiClientService<DailyReminder> clientService)
        {
            _clientService = clientService;
        }
        public async Task<bool> Delete(int? id)
        {
            return await _clientService.Delete("DailyReminders/", id);
        }

        public async Task<DailyReminder> Get(DateTime selectedDate)
        {
            // The date is sent in yyyy-MM-dd form, with its time part dropped.
            return await _clientService.Get("DailyReminders/", selectedDate.ToString("yyyy-MM-dd"));
        }

        public async Task<IEnumerable<DailyReminder>> GetAll(string selectedDate)
        {
            // Unlike Get, the date string is appended exactly as the caller formats it.
            return await _clientService.GetAll("DailyReminders/GetDailyReminders/" + selectedDate);
        }

        public async Task<bool> Post(DailyReminder model)
        {
            return await _clientService.Post("DailyReminders", model);
        }

        public async Task<bool> Put(DailyReminder model, int? id)
        {
            return await _clientService.Put("DailyReminders/", model, id);
        }
    }
}
