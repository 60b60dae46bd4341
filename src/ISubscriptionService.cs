/*
 * Declares asynchronous read, create, update and delete operations for Subscription records.
 */
using CM.Domain;

namespace CM.ApiClient;

public interface ISubscriptionService
{
    Task<Subscription> Get(int? id);
    Task<IEnumerable<Subscription>> GetAll();
    Task<bool> Post(Subscription model);
    Task<bool> Put(Subscription model, int? id);
    Task<bool> Delete(int? id);
}
