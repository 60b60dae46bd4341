global using System.Text.Json.Nodes;
global using CM.Domain;
global using Microsoft.AspNetCore.Http;
global using Xunit;
using System.Net.Http.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http.Features;
using Microsoft.AspNetCore.Session;
using Microsoft.Extensions.Caching.Distributed;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Options;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CM.ApiClient.Tests;

/// <summary>
/// Starts the back end's stand-in on 127.0.0.1 and builds the services the way a web app does.
/// </summary>
public sealed class CmApiFixture : IAsyncLifetime
{
    private WebApplication _stub;
    public HttpClient Stub { get; private set; }
    public ServiceProvider Provider { get; private set; }

    public async Task InitializeAsync()
    {
        _stub = CmApiStub.Build(["--urls", "http://127.0.0.1:0", "--Logging:LogLevel:Default=Warning"]);
        await _stub.StartAsync();
        var url = _stub.Urls.First() + "/";
        Stub = new HttpClient { BaseAddress = new Uri(url) };

        var services = new ServiceCollection();
        services.AddHttpContextAccessor();
        services.Configure<AppConfig>(config => config.WebApiUrl = url);
        services.AddScoped(typeof(IApiClientService<>), typeof(ApiClientService<>));
        services.AddScoped(typeof(IExtendedApiClientService<,>), typeof(ExtendedApiClientService<,>));
        foreach (var type in typeof(IApiClientService<>).Assembly.GetTypes().Where(type => type.IsPublic && type.IsClass && !type.IsGenericType))
        {
            foreach (var contract in type.GetInterfaces())
            {
                services.AddScoped(contract, type);
            }
        }
        Provider = services.BuildServiceProvider();
    }

    public async Task DisposeAsync()
    {
        await Provider.DisposeAsync();
        Stub.Dispose();
        await _stub.DisposeAsync();
    }
}

[CollectionDefinition("CmApi")]
public class CmApiCollection : ICollectionFixture<CmApiFixture>;

/// <summary>
/// Each test gets a clean stand-in, its own scope and an HttpContext with a real session.
/// </summary>
[Collection("CmApi")]
public abstract class ApiTest
{
    private readonly CmApiFixture _api;
    private readonly IServiceScope _scope;
    protected readonly HttpContext Context = new DefaultHttpContext();

    protected ApiTest(CmApiFixture api)
    {
        _api = api;
        _api.Stub.DeleteAsync("_stub").Result.EnsureSuccessStatusCode();
        _scope = api.Provider.CreateScope();
        var cache = new MemoryDistributedCache(Options.Create(new MemoryDistributedCacheOptions()));
        var session = new DistributedSession(cache, Guid.NewGuid().ToString(), TimeSpan.FromMinutes(20), TimeSpan.FromMinutes(1), () => true, NullLoggerFactory.Instance, true);
        Context.Features.Set<ISessionFeature>(new SessionFeature { Session = session });
    }

    protected ISession Session => Context.Session;

    /// <summary>Resolves a service with this test's HttpContext in the accessor.</summary>
    protected T Get<T>() where T : notnull
    {
        _scope.ServiceProvider.GetRequiredService<IHttpContextAccessor>().HttpContext = Context;
        return _scope.ServiceProvider.GetRequiredService<T>();
    }

    /// <summary>Sets the stand-in's answer to one method and route.</summary>
    protected void Reply(string method, string route, object data, int status = 200, string message = null, string body = null)
    {
        _api.Stub.PostAsJsonAsync("_stub/replies", new { method, route, status, data, message, body }).Result.EnsureSuccessStatusCode();
    }

    /// <summary>Posts a record straight to the stand-in, as if the back end already held it.</summary>
    protected void Store(string collection, object record)
    {
        _api.Stub.PostAsJsonAsync(collection, record).Result.EnsureSuccessStatusCode();
    }

    /// <summary>What the library sent to the stand-in, in order.</summary>
    protected List<JsonNode> Requests() => _api.Stub.GetFromJsonAsync<JsonObject>("_stub/requests").Result!["data"]!.AsArray().ToList()!;

    /// <summary>The requests sent with that method to that route, first one first.</summary>
    protected List<JsonNode> Sent(string method, string route) =>
        Requests().Where(request => (string)request["method"] == method && (string)request["route"] == route).ToList();
}
