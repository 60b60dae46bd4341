/*
 * Takes a url and a T2 model; PostData yields a List of T and Post a single T.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CM.ApiClient
{
    public interface IExtendedApiClientService<T, T2>
        where T : class
        where T2 : class
    {
        Task<List<T>> PostData(string url, T2 model);
        Task<T> Post(string url, T2 model);
    }
}
