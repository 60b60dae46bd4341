/*
 * Generic HTTP client for a web API whose replies wrap their payload in an ApiResponse envelope.
 * Every public method builds a fresh HttpClient and lets AddHeaderValues set the base address and
 * per-user headers from the current session. It then sends one request to a relative url and hands
 * the reply to a Prepare helper that unwraps Data or yields a fallback. Methods with try/catch
 * turn failures into false, null, an empty list or 0; PostList, GetBool, GetString and
 * GetEnumerableAsync have none, so their exceptions reach the caller. Error replies are written to
 * the console through ApiError.
 */
using CM.Domain;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Options;
using System.Net.Http.Json;
using System.Text;


namespace CM.ApiClient
{
    public class ApiClientService<T> : IApiClientService<T> where T : class
    {
        private readonly IHttpContextAccessor _httpContextAccessor;
        /// <summary>
        /// Supplies WebApiUrl, which becomes each client's BaseAddress, so every url passed in is
        /// resolved relative to it.
        /// </summary>
        private readonly AppConfig _config;

        public ApiClientService(IHttpContextAccessor httpContextAccessor, IOptions<AppConfig> config)
        {
            _httpContextAccessor = httpContextAccessor;
            _config = config.Value;
        }

        /// <summary>
        /// Serializes the whole list as a JSON array body; with no try, a missing HttpContext or a
        /// network error throws.
        /// </summary>
        public async Task<bool> PostList(string url, List<T> model)
        {
            using var client = new HttpClient();
            AddHeaderValues(client);
            HttpResponseMessage response = await client.PostAsJsonAsync(url, model);
            return await PrepareBooleanResponse(response);
        }

        public async Task<bool> GetBool(string url)
        {
            using var client = new HttpClient();
            AddHeaderValues(client);
            HttpResponseMessage response = await client.GetAsync(url);
            return await PrepareBooleanResponse(response);
        }
        public async Task<string> GetString(string url)
        {
            using var client = new HttpClient();
            AddHeaderValues(client);
            HttpResponseMessage response = await client.GetAsync(url);
            return await PrepareStringResponse(response);
        }

        /// <summary>
        /// Same request and mapping as GetEnumerable but without try/catch, so failures throw
        /// instead of giving an empty list. A null id adds nothing to the url: "X/" + null is "X/".
        /// </summary>
        public async Task<List<T>> GetEnumerableAsync(string url, int? id)
        {
            using var client = new HttpClient();
            AddHeaderValues(client);
            HttpResponseMessage response = await client.GetAsync(url + id);
            return await PrepareListResponse(response);
        }

        /// <summary>
        /// A plain GET whose body is ignored on success; only the status code decides true, and any
        /// exception gives false.
        /// </summary>
        public async Task<bool> Refresh(string url)
        {
            try
            {
                using var client = new HttpClient();
                AddHeaderValues(client);
                HttpResponseMessage response = await client.GetAsync(url);
                return await PrepareBooleanResponse(response);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The id is concatenated even when null or 0, so Delete("A/", null) sends DELETE to "A/"
        /// and Delete("A/", 0) sends it to "A/0".
        /// </summary>
        public async Task<bool> Delete(string url, int? id)
        {
            try
            {
                using var client = new HttpClient();
                AddHeaderValues(client);
                HttpResponseMessage response = await client.DeleteAsync(url + id);
                return await PrepareBooleanResponse(response);
            }
            catch
            {
                return false;
            }
        }

        public async Task<T> Get(string url)
        {
            try
            {
                using var client = new HttpClient();
                AddHeaderValues(client);
                HttpResponseMessage response = await client.GetAsync(url);
                return await PrepareResponse(response);
            }
            catch
            {
                return null;
            }
        }

        public async Task<decimal> GetDecimal(string url)
        {
            try
            {
                using var client = new HttpClient();
                AddHeaderValues(client);
                HttpResponseMessage response = await client.GetAsync(url);
                return await PrepareDecimalResponse(response);
            }
            catch
            {
                return default;
            }
        }

        /// <summary>
        /// Unlike Delete and Put, the id is appended only when positive: id 7 with "A/" requests
        /// "A/7", while null, 0 or -1 request "A/" itself, since a lifted comparison with null is
        /// false.
        /// </summary>
        public async Task<T> Get(string url, int? id)
        {
            try
            {
                using var client = new HttpClient();
                AddHeaderValues(client);
                HttpResponseMessage response = id > 0 ? await client.GetAsync(url + id) : await client.GetAsync(url);
                return await PrepareResponse(response);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The string is appended verbatim, without escaping, so val must already be valid in a url
        /// path or query.
        /// </summary>
        public async Task<T> Get(string url, string val)
        {
            try
            {
                using var client = new HttpClient();
                AddHeaderValues(client);
                HttpResponseMessage response = await client.GetAsync(url + val);
                return await PrepareResponse(response);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Any failure, including a malformed JSON envelope, collapses to an empty list, so callers
        /// cannot tell an error from no data.
        /// </summary>
        public async Task<List<T>> GetAll(string url)
        {
            try
            {
                using var client = new HttpClient();
                AddHeaderValues(client);
                HttpResponseMessage response = await client.GetAsync(url);
                return await PrepareListResponse(response);
            }
            catch
            {
                return [];
            }
        }
        public async Task<List<T>> GetEnumerable(string url, int? id)
        {
            try
            {
                using var client = new HttpClient();
                AddHeaderValues(client);
                HttpResponseMessage response = await client.GetAsync(url + id);
                return await PrepareListResponse(response);
            }
            catch
            {
                return [];
            }
        }

        /// <summary>
        /// Posts the id array as the JSON body. Unlike GetAll, the catch returns null rather than
        /// an empty list, so callers must check for null.
        /// </summary>
        public async Task<List<T>> PostDataGetList(string url, int[] id)
        {
            try
            {
                using var client = new HttpClient();
                AddHeaderValues(client);
                HttpResponseMessage response = await client.PostAsJsonAsync(url, id);
                return await PrepareListResponse(response);
            }
            catch
            {
                return null;
            }
        }

        public async Task<bool> Post(string url, T model)
        {
            try
            {
                using var client = new HttpClient();
                AddHeaderValues(client);
                HttpResponseMessage response = await client.PostAsJsonAsync(url, model);

                return await PrepareBooleanResponse(response);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the Data of the reply's envelope; an empty success body, an error status and an
        /// exception all give null.
        /// </summary>
        public async Task<T> PostData(string url, T model)
        {
            try
            {
                using var client = new HttpClient();
                AddHeaderValues(client);
                HttpResponseMessage response = await client.PostAsJsonAsync(url, model);

                return await PrepareResponse(response);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// The model goes in the JSON body and the id on the url, appended even when null.
        /// </summary>
        public async Task<bool> Put(string url, T model, int? id)
        {
            try
            {
                using var client = new HttpClient();
                AddHeaderValues(client);
                HttpResponseMessage response = await client.PutAsJsonAsync(url + id, model);
                return await PrepareBooleanResponse(response);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Only the status code decides the result, and a success body is never parsed. On failure
        /// the body is read first only so that logging is skipped when it is blank. HttpClient
        /// buffers the content by default, so ApiError.ReadMessage can read it again.
        /// </summary>
        private static async Task<bool> PrepareBooleanResponse(HttpResponseMessage response)
        {
            if (!response.IsSuccessStatusCode)
            {
                var body = await response.Content.ReadAsStringAsync();
                if (!string.IsNullOrWhiteSpace(body))
                {
                    Console.WriteLine($"Error: {await ApiError.ReadMessage(response)}");
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// A blank success body gives 0 instead of a JSON error; a non-blank body must be an
        /// ApiResponse&lt;decimal&gt; envelope, and a JSON null gives 0 as well.
        /// </summary>
        private static async Task<decimal> PrepareDecimalResponse(HttpResponseMessage response)
        {
            if (response.IsSuccessStatusCode)
            {
                var body = await response.Content.ReadAsStringAsync();
                if (string.IsNullOrWhiteSpace(body))
                {
                    return default;
                }
                var result = await response.Content.ReadFromJsonAsync<ApiResponse<decimal>>();
                return result?.Data ?? default;
            }
            else
            {
                // An empty or non-JSON error reply has no message to log, and still gives 0.
                Console.WriteLine($"Error: {await ApiError.ReadMessage(response)}");
                return default;
            }
        }

        /// <summary>
        /// Checks for a blank body before parsing because ReadFromJsonAsync throws on empty
        /// content. A body that is not valid JSON still throws, which the calling method's catch
        /// turns into null.
        /// </summary>
        private async Task<T> PrepareResponse(HttpResponseMessage response)
        {
            if (response.IsSuccessStatusCode)
            {
                var body = await response.Content.ReadAsStringAsync();
                if (string.IsNullOrWhiteSpace(body))
                {
                    return null;
                }
                var envelope = await response.Content.ReadFromJsonAsync<ApiResponse<T>>();
                return envelope?.Data;
            }

            // Same as the decimal path: an empty or non-JSON error reply has no message to log.
            Console.WriteLine($"Error: {await ApiError.ReadMessage(response)}");
            return null;
        }

        /// <summary>
        /// Mirrors PrepareResponse but never returns null: a blank body, null Data and an error
        /// status all give a new empty list.
        /// </summary>
        private static async Task<List<T>> PrepareListResponse(HttpResponseMessage response)
        {
            if (response.IsSuccessStatusCode)
            {
                var body = await response.Content.ReadAsStringAsync();
                if (string.IsNullOrWhiteSpace(body))
                {
                    return [];
                }
                var envelope = await response.Content.ReadFromJsonAsync<ApiResponse<List<T>>>();
                return envelope?.Data ?? [];
            }

            var errorBody = await response.Content.ReadAsStringAsync();
            if (!string.IsNullOrWhiteSpace(errorBody))
            {
                Console.WriteLine($"Error: {await ApiError.ReadMessage(response)}");
            }
            return [];
        }

        /// <summary>
        /// Same shape as PrepareListResponse with string.Empty as the fallback, so a real empty
        /// string from the API and a failure look alike.
        /// </summary>
        private static async Task<string> PrepareStringResponse(HttpResponseMessage response)
        {
            if (response.IsSuccessStatusCode)
            {
                var body = await response.Content.ReadAsStringAsync();
                if (string.IsNullOrWhiteSpace(body))
                {
                    return string.Empty;
                }
                var envelope = await response.Content.ReadFromJsonAsync<ApiResponse<string>>();
                return envelope?.Data ?? string.Empty;
            }

            var errorBody = await response.Content.ReadAsStringAsync();
            if (!string.IsNullOrWhiteSpace(errorBody))
            {
                Console.WriteLine($"Error: {await ApiError.ReadMessage(response)}");
            }
            return string.Empty;
        }

        /// <summary>
        /// Runs on every fresh client before its request. It reads all values from the ASP.NET Core
        /// session, so it needs a current HttpContext with session enabled. Without one, the !
        /// operator lets a NullReferenceException escape, which the try-wrapped methods turn into
        /// their failure value.
        /// </summary>
        private void AddHeaderValues(HttpClient client)
        {
            client.BaseAddress = new Uri(_config.WebApiUrl);
            client.DefaultRequestHeaders.Add("ContentType", "application/json");
            var bearerToken = _httpContextAccessor.HttpContext!.Session.GetString("bearerTokenforcm");
            var currentTenantId = _httpContextAccessor.HttpContext!.Session.GetString("currentTenantId");
            var selectedPropertyId = _httpContextAccessor.HttpContext!.Session.GetString("SelectedPropertyId");
            // A property chosen in the session wins; the currentPropertyId key is only the
            // fallback when SelectedPropertyId is missing or blank.
            if (string.IsNullOrWhiteSpace(selectedPropertyId))
            {
                selectedPropertyId = _httpContextAccessor.HttpContext!.Session.GetString("currentPropertyId");
            }
            var currentUserId = _httpContextAccessor.HttpContext!.Session.GetInt32("UserId");
            var contentLanguage = _httpContextAccessor.HttpContext!.Session.GetString("contentLanguage");
            var userRole = _httpContextAccessor.HttpContext!.Session.GetString("UserRole");

            var authValue = "Bearer " + bearerToken;
            // The Authorization header is left out entirely when no token is stored, rather than
            // sent as a bare "Bearer ".
            if (!string.IsNullOrWhiteSpace(bearerToken))
            {
                client.DefaultRequestHeaders.Add("Authorization", authValue);
            }
            // Always sent, even when the session has no tenant, then with an empty value.
            client.DefaultRequestHeaders.Add("CurrentTenantId", currentTenantId);
            if (!string.IsNullOrWhiteSpace(selectedPropertyId))
            {
                client.DefaultRequestHeaders.Add("SelectedPropertyId", selectedPropertyId);
            }
            // A stored UserId of 0 is treated as no user and sends no header.
            if (currentUserId != null && currentUserId != 0)
            {
                client.DefaultRequestHeaders.Add("UserId", currentUserId.ToString());
            }
            if (!string.IsNullOrWhiteSpace(contentLanguage))
            {
                client.DefaultRequestHeaders.Add("ContentLanguage", contentLanguage);
            }
            if (!string.IsNullOrWhiteSpace(userRole))
            {
                client.DefaultRequestHeaders.Add("UserRole", userRole);
            }

        }

    }
}
