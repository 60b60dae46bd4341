using CM.Domain;

namespace CM.ApiClient
{
    /// <summary>
    /// Client contract for newsletters and email.
    /// </summary>
    public interface IMailService
    {

        Task<bool> SubscribeToNewsletter(Newsletter model);


        Task<string> UnSubscribeToNewsletter(string email);

        /// <summary>
        /// Gives false when the back end did not take the mail.
        /// </summary>
        Task<bool> SendEmailAsync(string recipentEmail, string messageHtmlTxt, string subject, string attachment = "");

        /// <summary>
        /// The template type is an int code.
        /// </summary>
        Task<EmailTemplate> GetEmailTemplate(int templateType);
    }
}
