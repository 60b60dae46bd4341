/*
 * Declares asynchronous read, create, update and delete operations for SmtpConfig records.
 */
using CM.Domain;

namespace CM.ApiClient;

public interface ISmtpConfigurationService
{
    Task<SmtpConfig> Get(int? id);
    Task<IEnumerable<SmtpConfig>> GetAll();
    Task<bool> Post(SmtpConfig model);
    Task<bool> Put(SmtpConfig model, int? id);
    Task<bool> Delete(int? id);
}
