/*
 * Declares awaitable CRUD for EmailTemplate and a list of EmailTemplateType values; ids are
 * nullable ints.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface IMailTemplateService
    {
        Task<EmailTemplate> Get(int? id);
        Task<IEnumerable<EmailTemplate>> GetAll();
        Task<bool> Post(EmailTemplate model);
        Task<bool> Put(EmailTemplate model, int? id);
        Task<bool> Delete(int? id);
        Task<IEnumerable<EmailTemplateType>> GetEmailTemplateTypes();
    }
}
