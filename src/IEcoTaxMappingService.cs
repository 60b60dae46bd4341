/*
 * Declares awaitable CRUD for EcoTaxMapping, using nullable int ids and bool results for writes.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface IEcoTaxMappingService
    {
        Task<EcoTaxMapping> Get(int? id);
        Task<IEnumerable<EcoTaxMapping>> GetAll();
        Task<bool> Post(EcoTaxMapping model);
        Task<bool> Put(EcoTaxMapping model, int? id);
        Task<bool> Delete(int? id);
    }
}
