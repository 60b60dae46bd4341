/*
 * Checks the shared API client: which session values become request headers, how failed calls turn
 * into defaults, which calls throw when the back end cannot be reached, and the extended client's
 * list unwrapping. Login and user lookups are checked the same way. Each test sets session values
 * or stub replies, makes one or a few calls, then reads either the results or the headers and
 * bodies the stub logged.
 */
namespace CM.ApiClient.Tests;

public class ClientTests(CmApiFixture api) : ApiTest(api)
{
    [Fact]
    public async Task J1_list_call_carries_the_session_identity()
    {
        // Each session value lands in its own header, the token prefixed by Bearer.
        Session.SetString("bearerTokenforcm", "tok");
        Session.SetString("currentTenantId", "3");
        Session.SetString("currentPropertyId", "4");
        // SelectedPropertyId is set beside currentPropertyId, and the header takes 5 from it, not
        // 4.
        Session.SetString("SelectedPropertyId", "5");
        Session.SetInt32("UserId", 6);
        Session.SetString("contentLanguage", "fr");
        Session.SetString("UserRole", "Admin");
        // Stored with id 0, the country gets id 1 from the stub, so GetAll finds exactly one.
        Store("Countries", new { id = 0 });

        var countries = await Get<ICountryService>().GetAll();

        Assert.Single(countries);
        var headers = Sent("GET", "Countries").Single()["headers"]!;
        Assert.Equal("Bearer tok", (string)headers["Authorization"]);
        Assert.Equal("3", (string)headers["CurrentTenantId"]);
        Assert.Equal("5", (string)headers["SelectedPropertyId"]);
        Assert.Equal("6", (string)headers["UserId"]);
        Assert.Equal("fr", (string)headers["ContentLanguage"]);
        Assert.Equal("Admin", (string)headers["UserRole"]);
    }
}

public class ClientRuleTests(CmApiFixture api) : ApiTest(api)
{
    [Fact]
    public async Task Headers_fall_back_to_the_current_property_and_leave_out_what_the_session_lacks()
    {
        // Only currentPropertyId is set, so it fills SelectedPropertyId, while the missing token
        // and a UserId of 0 leave their headers out.
        Session.SetString("currentPropertyId", "4");
        Session.SetInt32("UserId", 0);

        await Get<IApiClientService<Country>>().GetAll("Countries");

        var headers = Sent("GET", "Countries").Single()["headers"]!.AsObject();
        Assert.Equal("4", (string)headers["SelectedPropertyId"]);
        Assert.False(headers.ContainsKey("Authorization"));
        Assert.False(headers.ContainsKey("UserId"));
    }

    [Fact]
    public async Task An_error_status_becomes_false_null_empty_or_zero()
    {
        // The Fail replies send the usual envelope with null data and a message, while Page sends
        // a raw HTML body that is not JSON; every failed call must still give false, null, an
        // empty list, zero or an empty string.
        Reply("POST", "Fail", null, 400, "bad");
        Reply("GET", "Fail", null, 400, "bad");
        Reply("GET", "Page", null, 500, body: "<html>Server Error</html>");
        var client = Get<IApiClientService<Country>>();

        Assert.False(await client.Post("Fail", new Country()));
        Assert.Null(await client.Get("Fail"));
        Assert.Empty(await client.GetAll("Fail"));
        Assert.Equal(0m, await client.GetDecimal("Fail"));
        Assert.Empty(await client.PostDataGetList("Fail", [1]));
        Assert.False(await client.GetBool("Page"));
        Assert.Equal("", await client.GetString("Page"));
    }

    [Fact]
    public async Task An_unreachable_back_end_throws_only_from_the_unwrapped_calls()
    {
        Session.SetString("bearerTokenforcm", "tok");
        var accessor = Get<IHttpContextAccessor>();
        // Built by hand so its base address is port 1 on the loopback, which the test treats as
        // unreachable, while the token makes the Authorization header go out.
        var client = new ApiClientService<Country>(accessor, Microsoft.Extensions.Options.Options.Create(new AppConfig { WebApiUrl = "http://127.0.0.1:1/" }));

        // The two wrapped calls absorb the failure, one as an empty list and one as null, while
        // the async variant lets HttpRequestException out.
        Assert.Empty(await client.GetEnumerable("Countries/", 1));
        Assert.Null(await client.PostDataGetList("Countries", [1]));
        await Assert.ThrowsAsync<HttpRequestException>(() => client.GetEnumerableAsync("Countries/", 1));
    }

    [Fact]
    public async Task Extended_post_data_unwraps_the_list_or_gives_an_empty_one()
    {
        // A list answer is unwrapped, and both the JSON error and the HTML error page give an
        // empty list, though Post on the HTML page gives null.
        Reply("POST", "Reports/GenerateCountryWiseGuest", new[] { new { countryName = "Malta" } });
        Reply("POST", "Fail", null, 500, "down");
        Reply("POST", "Page", null, 502, body: "<html>Bad Gateway</html>");
        var client = Get<IExtendedApiClientService<CountryWiseGuest, RoomsSpParameter>>();

        Assert.Equal("Malta", (await client.PostData("Reports/GenerateCountryWiseGuest", new RoomsSpParameter())).Single().CountryName);
        Assert.Empty(await client.PostData("Fail", new RoomsSpParameter()));
        Assert.Empty(await client.PostData("Page", new RoomsSpParameter()));
        Assert.Null(await client.Post("Page", new RoomsSpParameter()));
    }
}

public class AuthenticateTests(CmApiFixture api) : ApiTest(api)
{
    [Fact]
    public async Task J2_login_returns_the_token_the_back_end_answers()
    {
        Reply("POST", "Authenticate/Login", "token-1");

        Assert.Equal("token-1", await Get<IAuthenticateService>().Login(new LoginViewModel()));
        // The empty login model is sent as an empty JSON object.
        Assert.Equal("{}", Sent("POST", "Authenticate/Login").Single()["body"]!.ToJsonString());
    }

    [Fact]
    public async Task A_rejected_login_gives_an_empty_token_and_user_lookups_give_the_back_ends_answer()
    {
        // A 401 login gives an empty token and the 500 HTML register an empty string; the 404
        // lookup has an empty raw body, which must read as false.
        Reply("POST", "Authenticate/Login", null, 401, "wrong password");
        Reply("GET", "Authenticate/GetUserByEmail/a@b.c", true);
        Reply("GET", "Authenticate/GetUserByEmail/x@b.c", false);
        Reply("GET", "Authenticate/GetUserByEmail/n@b.c", null, 404, body: "");
        Reply("POST", "Authenticate/Register", null, 500, body: "<html>Server Error</html>");
        var authenticate = Get<IAuthenticateService>();

        Assert.Equal("", await authenticate.Login(new LoginViewModel()));
        Assert.Equal("", await authenticate.Register(new RegisterViewModel()));
        Assert.False(await authenticate.GetUserByEmail("n@b.c"));
        Assert.True(await authenticate.GetUserByEmail("a@b.c"));
        Assert.False(await authenticate.GetUserByEmail("x@b.c"));
    }
}
