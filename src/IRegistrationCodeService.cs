/*
 * Declares asynchronous registration code operations taking non-nullable ids, plus validating a
 * code and marking it used with an email.
 */
using CM.Domain;

namespace CM.ApiClient;

public interface IRegistrationCodeService
{
    Task<RegistrationCode> Get(int id);
    Task<IEnumerable<RegistrationCode>> GetAll();
    Task<RegistrationCode> Create(RegistrationCode model);
    Task<bool> Delete(int id);
    Task<bool> ValidateCode(RegistrationCode model);
    Task<bool> MarkAsUsed(RegistrationCode model, string email);
}
