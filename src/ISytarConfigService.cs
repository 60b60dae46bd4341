/*
 * Declares asynchronous SytarConfig operations, including a lookup by an int type with an id. Post
 * returns an int rather than a bool.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface ISytarConfigService
    {
        Task<SytarConfig> Get(int? id);
        Task<SytarConfig> GetSytarConfigByTypeAndId(int type, int? id);
        Task<IEnumerable<SytarConfig>> GetAll();
        Task<int> Post(SytarConfig model);
        Task<bool> Put(SytarConfig model, int? id);
        Task<bool> Delete(int? id);
    }
}
