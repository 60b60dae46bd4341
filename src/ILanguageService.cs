/*
 * Declares awaitable CRUD for Language, taking nullable int ids.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface ILanguageService
    {
        Task<Language> Get(int? id);
        Task<IEnumerable<Language>> GetAll();
        Task<bool> Post(Language model);
        Task<bool> Put(Language model, int? id);
        Task<bool> Delete(int? id);
    }
}
