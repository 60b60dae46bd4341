/*
 * Declares awaitable CRUD for EcoTax, with ids as nullable ints.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface IEcoTaxService
    {
        Task<EcoTax> Get(int? id);
        Task<IEnumerable<EcoTax>> GetAll();
        Task<bool> Post(EcoTax model);
        Task<bool> Put(EcoTax model, int? id);
        Task<bool> Delete(int? id);
    }
}
