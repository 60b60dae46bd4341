/*
 * Holds the back end's base URL. The example binds it from the AppConfig configuration section,
 * and the test fixture sets it to its local server's URL with a trailing slash.
 */
namespace CM.Domain;

public class AppConfig
{
    public string WebApiUrl { get; set; }
}
