/*
 * Declares a generic set of asynchronous calls over a reference type T, each addressed by a url
 * string. Reads return one T, a list, or a decimal, bool or string. Writes mostly return bool,
 * while PostData and PostDataGetList return data.
 */
namespace CM.ApiClient;

public interface IApiClientService<T> where T : class
{
    Task<decimal> GetDecimal(string url);
    Task<T> Get(string url, int? id);
    Task<List<T>> GetEnumerable(string url, int? id);
    Task<T> Get(string url, string val);
    Task<List<T>> GetAll(string url);
    Task<bool> Post(string url, T model);
    Task<T> PostData(string url, T model);
    Task<bool> Put(string url, T model, int? id);
    Task<bool> Delete(string url, int? id);
    Task<T> Get(string url);
    Task<bool> GetBool(string url);
    Task<string> GetString(string url);
    Task<bool> Refresh(string url);
    Task<List<T>> GetEnumerableAsync(string url, int? id);
    Task<bool> PostList(string url, List<T> model);
    Task<List<T>> PostDataGetList(string url, int[] id);
}
