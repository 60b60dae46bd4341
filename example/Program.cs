// The library's example: a web app that does the host's part (session, HttpContext accessor,
// settings and registrations) and offers two routes that go through the library.
using CM.ApiClient;
using CM.Domain;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddDistributedMemoryCache();
builder.Services.AddSession();
builder.Services.AddHttpContextAccessor();
builder.Services.Configure<AppConfig>(builder.Configuration.GetSection("AppConfig"));
builder.Services.AddScoped(typeof(IApiClientService<>), typeof(ApiClientService<>));
builder.Services.AddScoped(typeof(IExtendedApiClientService<,>), typeof(ExtendedApiClientService<,>));
foreach (var type in typeof(IApiClientService<>).Assembly.GetTypes().Where(type => type.IsPublic && type.IsClass && !type.IsGenericType))
{
    foreach (var contract in type.GetInterfaces())
    {
        builder.Services.AddScoped(contract, type);
    }
}

var app = builder.Build();
app.UseSession();

app.MapPost("/login", async (LoginViewModel model, IAuthenticateService authenticate, HttpContext context) =>
{
    var token = await authenticate.Login(model);
    context.Session.SetString("bearerTokenforcm", token);
    return token;
});
app.MapGet("/bookings", (IBookingService bookings) => bookings.GetAll());

app.Run();
