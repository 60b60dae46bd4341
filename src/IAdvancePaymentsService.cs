/*
 * Declares asynchronous fetch, list, create, update and delete operations for AdvancePayment
 * records, including a lookup by user id.
 */
using CM.Domain;

namespace CM.ApiClient;
public interface IAdvancePaymentsService
{
    Task<AdvancePayment> Get(int? id);
    Task<AdvancePayment> GetByUserId(int? id);
    Task<IEnumerable<AdvancePayment>> GetAll();
    Task<bool> Post(AdvancePayment model);
    Task<bool> Put(AdvancePayment model, int? id);
    Task<bool> Delete(int? id);
}
