/*
 * Calls the web API's Authenticate endpoints for account work: login, registration, password
 * reset, role lookup and change, and user lookup and deletion. Each public method builds a new
 * HttpClient and lets AddHeaderValues set the base address and the headers taken from the session.
 * It then sends one GET or JSON POST and passes the response to PrepareStringResponse or
 * PrepareBooleanResponse. Those helpers turn any non-success status into an empty string or false
 * after writing the error to the console, so callers never see the HTTP status itself.
 */
using CM.Domain;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Options;
using System.Net.Http.Json;

namespace CM.ApiClient
{
    public class AuthenticateService : IAuthenticateService
    {
        /// <summary>
        /// Gives access to the current request's session, which AddHeaderValues reads on every
        /// call.
        /// </summary>
        private IHttpContextAccessor _httpContextAccessor;
        /// <summary>
        /// Supplies WebApiUrl, the base address that every relative Authenticate path is resolved
        /// against.
        /// </summary>
        private readonly AppConfig _config;
        public AuthenticateService( IHttpContextAccessor httpContextAccessor, IOptions<AppConfig> config)
        {
            _httpContextAccessor = httpContextAccessor;
            _config = config.Value;
        }
        public async Task<bool> DeleteUser(string username)
        {
            using HttpClient client = new HttpClient();
            AddHeaderValues(client);
            // The user name is escaped so it stays in one path segment, and a null name becomes an
            // empty segment, giving "Authenticate/DeleteUser/".
            return await PrepareBooleanResponse(await client.GetAsync("Authenticate/DeleteUser/" + Uri.EscapeDataString(username ?? "")));
        }

        public async Task<bool> ForgotPassword(ForgotPasswordViewModel model)
        {
            using HttpClient client = new HttpClient();
            AddHeaderValues(client);
            return await PrepareBooleanResponse(await client.PostAsJsonAsync("Authenticate/ForgotPassword", model));
        }

        public async Task<string> GetRole(string email)
        {
            using HttpClient client = new HttpClient();
            AddHeaderValues(client);
            // Returns the role text from Data, or an empty string when the request fails or Data
            // is null.
            return await PrepareStringResponse(await client.GetAsync("Authenticate/GetRole/" + Uri.EscapeDataString(email ?? "")));
        }

        public async Task<bool> GetUserByEmail(string email)
        {
            using HttpClient client = new HttpClient();
            AddHeaderValues(client);
            // False comes back both when the API answers false and when the request fails, so the
            // two cases cannot be told apart here.
            return await PrepareBooleanResponse(await client.GetAsync("Authenticate/GetUserByEmail/" + Uri.EscapeDataString(email ?? "")));
        }

        public async Task<string> Login(LoginViewModel model)
        {
            using HttpClient client = new HttpClient();
            AddHeaderValues(client);
            // The result is Data converted to text, and an empty string is what a failed or
            // rejected login looks like to the caller.
            return await PrepareStringResponse(await client.PostAsJsonAsync("Authenticate/Login", model));
        }

        public async Task<string> Register(RegisterViewModel model)
        {
            using HttpClient client = new HttpClient();
            AddHeaderValues(client);
            return await PrepareStringResponse(await client.PostAsJsonAsync("Authenticate/Register", model));
        }

        public async Task<bool> ResetPassword(ResetPasswordViewModel model)
        {
            using HttpClient client = new HttpClient();
            AddHeaderValues(client);
            return await PrepareBooleanResponse(await client.PostAsJsonAsync("Authenticate/ResetPassword", model));
        }

        public async Task<bool> UpdateRole(string username, string role)
        {
            using HttpClient client = new HttpClient();
            AddHeaderValues(client);
            // The user name and role are escaped, so a slash or '?' in either one stays in its
            // segment.
            return await PrepareBooleanResponse(await client.GetAsync("Authenticate/UpdateRole/" + Uri.EscapeDataString(username ?? "") + "/" + Uri.EscapeDataString(role ?? "")));
        }

        /// <summary>
        /// The body is read as ApiResponse&lt;object&gt;, so System.Text.Json gives Data as a
        /// JsonElement, and Convert.ToString yields its text. A JSON string "abc" becomes abc
        /// without quotes, and a number 5 becomes 5.
        /// </summary>
        private static async Task<string> PrepareStringResponse(HttpResponseMessage response)
        {
            if (!response.IsSuccessStatusCode)
            {
                // The error body is read through ApiError.ReadMessage and only logged; the caller
                // gets an empty string either way.
                Console.WriteLine("Error: " + await ApiError.ReadMessage(response));
                return string.Empty;
            }
            ApiResponse<object>? apiResponse = await response.Content.ReadFromJsonAsync<ApiResponse<object>>();
            // A body that deserializes to null and a null Data both fall through to an empty
            // string.
            if (apiResponse?.Data != null)
            {
                return Convert.ToString(apiResponse.Data) ?? string.Empty;
            }
            return string.Empty;
        }

        private static async Task<bool> PrepareBooleanResponse(HttpResponseMessage response)
        {
            if (!response.IsSuccessStatusCode)
            {
                Console.WriteLine("Error: " + await ApiError.ReadMessage(response));
                return false;
            }
            // A null deserialization result counts as false; otherwise Data is returned as sent.
            ApiResponse<bool>? apiResponse = await response.Content.ReadFromJsonAsync<ApiResponse<bool>>();
            if (apiResponse == null)
            {
                return false;
            }
            return apiResponse.Data;
        }
        /// <summary>
        /// This must run before the request is sent, because the methods pass relative paths that
        /// only resolve once BaseAddress is set.
        /// </summary>
        private void AddHeaderValues(HttpClient client)
        {
            client.BaseAddress = new Uri(_config.WebApiUrl);
            client.DefaultRequestHeaders.Add("ContentType", "application/json");
            // All four values come from the session of the request in progress, so the headers
            // carry whatever that session holds at call time.
            var bearerToken = _httpContextAccessor.HttpContext.Session.GetString("bearerTokenforcm");
            var tenantId = _httpContextAccessor.HttpContext.Session.GetString("currentTenantId");
            var propertyId = _httpContextAccessor.HttpContext.Session.GetString("SelectedPropertyId");
            var userId = _httpContextAccessor.HttpContext.Session.GetString("userId");
            var authValue = "Bearer " + bearerToken;
            client.DefaultRequestHeaders.Add("Authorization", authValue);
            client.DefaultRequestHeaders.Add("CurrentTenantId", tenantId);
            client.DefaultRequestHeaders.Add("SelectedPropertyId", propertyId);
            client.DefaultRequestHeaders.Add("UserId", userId);
        }
    }
}
