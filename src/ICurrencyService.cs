using CM.Domain;

namespace CM.ApiClient
{
    /// <summary>
    /// Client contract for currencies.
    /// </summary>
    public interface ICurrencyService
    {
        Task<Currency> Get(int? id);
        Task<IEnumerable<Currency>> GetAll();
        Task<bool> Post(Currency model);
        Task<bool> Put(Currency model, int? id);
        Task<bool> Delete(int? id);
    }
}
