using CM.Domain;

namespace CM.ApiClient
{
    /// <summary>
    /// Client contract for countries.
    /// </summary>
    public interface ICountryService
    {
        Task<Country> Get(int? id);
        Task<IEnumerable<Country>> GetAll();
        Task<bool> Post(Country model);
        Task<bool> Put(Country model, int? id);
        Task<bool> Delete(int? id);
    }
}
