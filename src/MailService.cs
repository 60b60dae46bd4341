/*
 * Sends mail-related requests to the API: newsletter subscription and removal, sending a composed
 * email, and fetching an email template by type. Each request goes through the client typed for
 * its body or reply. Every endpoint sits under the Hbs route.
 */
using CM.Domain;
using Microsoft.Extensions.Options;

namespace CM.ApiClient
{
    /// <summary>
    /// For email related services.
    /// </summary>
    public class MailService : IMailService
    {
        private readonly IApiClientService<Newsletter> _newsletterService;
        /// <summary>
        /// Typed to string, so the unsubscribe reply comes back as plain text.
        /// </summary>
        private readonly IApiClientService<string> _unsubscribeService;
        private readonly IApiClientService<EmailModel> _emailModelService;
        private readonly IApiClientService<EmailTemplate> _emailTemplateService;
        private readonly SmtpConfig _mailSettings;

        public MailService(IApiClientService<Newsletter> newsletterService, IApiClientService<string> unsubscribeService, IOptions<SmtpConfig> mailSettings, IApiClientService<EmailModel> emailModelService, IApiClientService<EmailTemplate> emailTemplateService)
        {
            _newsletterService = newsletterService;
            _unsubscribeService = unsubscribeService;
            // The options value is read once here and kept for the life of the service.
            _mailSettings = mailSettings.Value;
            _emailModelService = emailModelService;
            _emailTemplateService = emailTemplateService;
        }

        public async Task<bool> SubscribeToNewsletter(Newsletter model)
        {
            return await _newsletterService.Post("Hbs/SubscribeToNewsletter", model);
        }

        /// <summary>
        /// The email is escaped into one path segment. The server's text reply is returned as is.
        /// </summary>
        public async Task<string> UnSubscribeToNewsletter(string email)
        {
            return await _unsubscribeService.Get("Hbs/UnSubscribeToNewsletter/" + Uri.EscapeDataString(email ?? ""));
        }

        /// <summary>
        /// Callers await the Post result, false when the mail was not sent. The default empty
        /// attachment is still sent as a field.
        /// </summary>
        public async Task<bool> SendEmailAsync(string recipentEmail, string messageHtmlTxt, string subject, string attachment = "")
        {
            return await _emailModelService.Post("Hbs/SendMail",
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
            // The template type id is part of the path, and Get is called with no separate id
            // argument. For type 3 the path is "Hbs/GetEmailTemplatesByTypeId/3".
            return await _emailTemplateService.Get($"Hbs/GetEmailTemplatesByTypeId/{templateType}");
        }

    }

    /// <summary>
    /// Request body built by SendEmailAsync from its four arguments.
    /// </summary>
    public class EmailModel
    {
        public string RecipentEmail { get; set; }
        public string Subject { get; set; }
        public string MessageHtmlTxt { get; set; }
        public string Attachment { get; set; }
    }
}
