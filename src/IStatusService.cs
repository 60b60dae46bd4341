/*
 * Declares asynchronous read, create, update and delete operations for Status records.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface IStatusService
    {
        Task<Status> Get(int? id);
        Task<IEnumerable<Status>> GetAll();
        Task<bool> Post(Status model);
        Task<bool> Put(Status model, int? id);
        Task<bool> Delete(int? id);
    }
}
