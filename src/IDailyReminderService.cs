/*
 * Declares awaitable DailyReminder access; Get takes a DateTime, while GetAll takes the date as a
 * string.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface IDailyReminderService
    {
        Task<DailyReminder> Get(DateTime selectedDate);
        Task<IEnumerable<DailyReminder>> GetAll(string selectedDate);
        Task<bool> Post(DailyReminder model);
        Task<bool> Put(DailyReminder model, int? id);
        Task<bool> Delete(int? id);
    }
}
