/*
 * Declares reading the Xero configuration and saving an updated token asynchronously.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface IXeroService
    {
        Task<XeroConfig> GetXeroConfig();
        Task<bool> UpdateToken(XeroConfig xeroConfig);

    }
}
