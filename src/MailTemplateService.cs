/*
 * Forwards email template create, read, update and delete calls to the API. A second client, typed
 * for EmailTemplateType, lists the available template types.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public class MailTemplateService : IMailTemplateService
    {
        private readonly IApiClientService<EmailTemplate> _clientService;
        /// <summary>
        /// Used only by GetEmailTemplateTypes; every other method goes through _clientService.
        /// </summary>
        private readonly IApiClientService<EmailTemplateType> _emailTemplateTypeService;

        public MailTemplateService(IApiClientService<EmailTemplate> clientService, IApiClientService<EmailTemplateType> emailTemplateTypeService)
        {
            _clientService = clientService;
            _emailTemplateTypeService = emailTemplateTypeService;
        }

        public async Task<bool> Delete(int? id)
        {
            return await _clientService.Delete("EmailTemplates/", id);
        }

        public async Task<EmailTemplate> Get(int? id)
        {
            return await _clientService.Get("EmailTemplates/", id);
        }

        public async Task<IEnumerable<EmailTemplate>> GetAll()
        {
            return await _clientService.GetAll("EmailTemplates");
        }
        public async Task<IEnumerable<EmailTemplateType>> GetEmailTemplateTypes()
        {
            // The types list sits under the EmailTemplates route but is read with the type client,
            // so it returns EmailTemplateType items.
            return await _emailTemplateTypeService.GetAll("EmailTemplates/GetEmailTemplateTypes");
        }

        public async Task<bool> Post(EmailTemplate model)
        {
            return await _clientService.Post("EmailTemplates", model);
        }

        public async Task<bool> Put(EmailTemplate model, int? id)
        {
            return await _clientService.Put("EmailTemplates/", model, id);
        }
    }
}
