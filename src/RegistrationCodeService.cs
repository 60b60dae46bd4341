/*
 * Wraps registration code routes under "RegistrationCodes" with two generic clients. One is typed
 * to RegistrationCode for create, read, delete and validation. The other is typed to
 * MarkAsUsedRequest and records that a code was used. Validation and marking return only a success
 * flag, while Create returns the stored record.
 */
using CM.Domain;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Options;

namespace CM.ApiClient;

public class RegistrationCodeService : IRegistrationCodeService
{
    private IApiClientService<RegistrationCode> _registrationCodeService;
    private IApiClientService<MarkAsUsedRequest> _markAsUsedService;
    private readonly IHttpContextAccessor _httpContextAccessor;
    private readonly AppConfig _config;
    public RegistrationCodeService(IApiClientService<RegistrationCode> clientService, IApiClientService<MarkAsUsedRequest>markAsUsedService,
        IHttpContextAccessor httpContextAccessor, IOptions<AppConfig> config)
    {
        _registrationCodeService = clientService;
        _markAsUsedService = markAsUsedService;
        _httpContextAccessor = httpContextAccessor;
        _config = config.Value;
    }

    public async Task<RegistrationCode> Get(int id)
    {
        return await _registrationCodeService.Get("RegistrationCodes/",id);
    }

    public async Task<IEnumerable<RegistrationCode>> GetAll()
    {
        return await _registrationCodeService.GetAll("RegistrationCodes");
    }

    public async Task<RegistrationCode> Create(RegistrationCode model)
    {
        return await _registrationCodeService.PostData("RegistrationCodes", model);
    }

    public async Task<bool> Delete(int id)
    {
        return await _registrationCodeService.Delete("RegistrationCodes/", id);
    }

    /// <summary>
    /// The whole model is posted to the Validate route, and the bool result is the answer; no
    /// record comes back.
    /// </summary>
    public async Task<bool> ValidateCode(RegistrationCode model)
    {
        return await _registrationCodeService.Post("RegistrationCodes/Validate", model);

    }

    /// <summary>
    /// Only the code string from the model is sent, paired with the email in a new
    /// MarkAsUsedRequest; the model's other fields are not sent.
    /// </summary>
    public async Task<bool> MarkAsUsed(RegistrationCode model, string email)
    {
        return await _markAsUsedService.Post("RegistrationCodes/MarkAsUsed/", new MarkAsUsedRequest() { Code =model.Code, Email=email});
    }
}
