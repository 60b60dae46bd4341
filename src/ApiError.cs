using CM.Domain;
using System.Net.Http.Json;
using System.Text.Json;

namespace CM.ApiClient;

/// <summary>
/// Reads the message of a failed reply for the log. A body that is empty or not JSON, such as a
/// plain 404 or an HTML error page, has no message, and the failure still becomes the caller's
/// false, null or empty result.
/// </summary>
internal static class ApiError
{
    internal static async Task<string?> ReadMessage(HttpResponseMessage response)
    {
        try
        {
            return (await response.Content.ReadFromJsonAsync<ApiResponse<object>>())?.Message;
        }
        catch (JsonException)
        {
            return null;
        }
    }
}
