/*
 * Posts a JSON body of one type to the web API and reads back a result of another type, wrapped in
 * ApiResponse. Each call creates its own HttpClient, sets its base address and headers from
 * configuration and the current user's session, sends the request and disposes the client in a
 * finally block. A non-success status is logged to the console rather than thrown, and the caller
 * gets an empty list or a default value instead, so an error reply looks the same to callers as an
 * empty result.
 */
using CM.Domain;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Options;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json;


namespace CM.ApiClient
{
    public class ExtendedApiClientService<T, T2> : IExtendedApiClientService<T, T2> where T : class
                                                                                    where T2 : class
    {
        private readonly IHttpContextAccessor _httpContextAccessor;
        private readonly AppConfig _config;
        public ExtendedApiClientService(IHttpContextAccessor httpContextAccessor, IOptions<AppConfig> config)
        {
            _httpContextAccessor = httpContextAccessor;
            _config = config.Value;
        }
        public async Task<List<T>> PostData(string url, T2 model)
        {
            var client = new HttpClient();
            
            try
            {
                // Must run before sending: the relative paths callers pass resolve against the
                // BaseAddress it sets.
                AddHeaderValues(client);

                var response = await client.PostAsJsonAsync(url, model);

                if (response.IsSuccessStatusCode)
                {
                    var apiResponse = await response.Content.ReadFromJsonAsync<ApiResponse<List<T>>>();

                    // A successful reply whose Data is null yields an empty list.
                    if (apiResponse?.Data != null)
                    {
                        return apiResponse.Data;
                    }
                    return new List<T>();
                }
                else
                {
                    // Error bodies are read only to log the message; one that is not JSON has none.
                    Console.WriteLine($"Error {response.StatusCode}: {await ApiError.ReadMessage(response)}");
                    return new List<T>();
                }
            }
            finally
            {
                client.Dispose();
            }

        }
        /// <summary>
        /// Single-object counterpart of PostData, reading ApiResponse&lt;T&gt; instead of a list.
        /// </summary>
        public async Task<T> Post(string url, T2 model)
        {
            var client = new HttpClient();

            try
            {
                AddHeaderValues(client);
                var response = await client.PostAsJsonAsync(url, model);

                if (response.IsSuccessStatusCode)
                {
                    var apiResponse = await response.Content.ReadFromJsonAsync<ApiResponse<T>>();

                    // For a class T the default is null, so a missing Data and an error status
                    // both return null.
                    return apiResponse?.Data ?? default!;
                }
                else
                {
                    Console.WriteLine($"Error {response.StatusCode}: {await ApiError.ReadMessage(response)}");
                    return default!;
                }
            }
            finally
            {
                client.Dispose();
            }

        }
        private void AddHeaderValues(HttpClient client)
        {
            client.BaseAddress = new Uri(_config.WebApiUrl);
            client.DefaultRequestHeaders.Add("ContentType", "application/json");
            // Values come from session keys; the property falls back from SelectedPropertyId to
            // currentPropertyId when the first is blank or whitespace.
            var token = _httpContextAccessor.HttpContext.Session.GetString("bearerTokenforcm");
            var tenantId = _httpContextAccessor.HttpContext.Session.GetString("currentTenantId");
            var propertyId = _httpContextAccessor.HttpContext.Session.GetString("SelectedPropertyId");

            if(String.IsNullOrWhiteSpace(propertyId))
            {
                propertyId = _httpContextAccessor.HttpContext.Session.GetString("currentPropertyId");
            }

            var userId = _httpContextAccessor.HttpContext.Session.GetString("userId");
            var header = "Bearer " + token;
            client.DefaultRequestHeaders.Add("Authorization", header);
            client.DefaultRequestHeaders.Add("CurrentTenantId", tenantId);
            client.DefaultRequestHeaders.Add("SelectedPropertyId", propertyId);
            client.DefaultRequestHeaders.Add("UserId", userId);
        }
    }
}
