/*
 * Declares awaitable read and create for CMLog, with no update or delete.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface ICmLogService
    {
        Task<CMLog> Get(int? id);
        Task<IEnumerable<CMLog>> GetAll();
        Task<bool> Post(CMLog model);
    }
}
