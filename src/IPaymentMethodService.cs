/*
 * Declares awaitable CRUD for PaymentMethod; each write returns a bool.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface IPaymentMethodService
    {
        Task<PaymentMethod> Get(int? id);
        Task<IEnumerable<PaymentMethod>> GetAll();
        Task<bool> Post(PaymentMethod model);
        Task<bool> Put(PaymentMethod model, int? id);
        Task<bool> Delete(int? id);
    }
}
