using CM.Domain;
using Microsoft.Extensions.Options;

namespace CM.ApiClient
{
    /// <summary>
    /// For email related services.
    /// </summary>
    public class MailService : IMailService
    {
        private readonly IApiClientService<Newsletter> _clientService1;
        private readonly IApiClientService<string> _clientService2;
        private readonly IApiClientService<EmailModel> _clientService3;
        private readonly IApiClientService<EmailTemplate> _emailTemplateService;
        /// <summary>
        /// Read once from options when the service is constructed.
        /// </summary>
        private readonly SmtpConfig _mailSettings;

        public MailService(IApiClientService<Newsletter> clientService1, IApiClientService<string> clientService2, IOptions<SmtpConfig> mailSettings, IApiClientService<EmailModel> clientService3, IApiClientService<EmailTemplate> emailTemplateService)
        {
            _clientService1 = clientService1;
            _clientService2 = clientService2;
            _mailSettings = mailSettings.Value;
            _clientService3 = clientService3;
            _emailTemplateService = emailTemplateService;
        }

        public async Task<bool> SubscribeToNewsletter(Newsletter model)
        {
            return await _clientService1.Post("Hbs/SubscribeToNewsletter", model);
        }

        /// <summary>
        /// The email is escaped into one path segment. The server's text reply is returned as is.
        /// </summary>
        public async Task<string> UnSubscribeToNewsletter(string email)
        {
            return await _clientService2.Get("Hbs/UnSubscribeToNewsletter/" + Uri.EscapeDataString(email ?? ""));
        }

        /// <summary>
        /// Callers await the Post result, false when the mail was not sent. The default empty
        /// attachment is still sent as a field.
        /// </summary>
        public async Task<bool> SendEmailAsync(string recipentEmail, string messageHtmlTxt, string subject, string attachment = "")
        {
            return await _clientService3.Post("Hbs/SendMail",
                new EmailModel()
                {
                    Attachment = attachment,
                    MessageHtmlTxt = messageHtmlTxt,
                    RecipentEmail = recipentEmail,
                    Subject = subject
                });
        }

        public async Task<EmailTemplate> GetEmailTemplate(int templateType)
        {
            // The template type is placed in the path rather than passed as an id argument.
            return await _emailTemplateService.Get($"Hbs/GetEmailTemplatesByTypeId/{templateType}");
        }

    }

    public class EmailModel
    {
        public string RecipentEmail { get; set; }
        public string Subject { get; set; }
        public string MessageHtmlTxt { get; set; }
        public string Attachment { get; set; }
    }
}
