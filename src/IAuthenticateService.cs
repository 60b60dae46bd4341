/*
 * Declares asynchronous account operations. Login and Register return strings, password reset
 * steps return bool, and users and roles are looked up or changed by email or username.
 */
using CM.Domain;

namespace CM.ApiClient;

public interface IAuthenticateService
{
    Task<string> Login(LoginViewModel model);
    Task<string> Register(RegisterViewModel model);
    Task<bool> ForgotPassword(ForgotPasswordViewModel model);
    Task<bool> ResetPassword(ResetPasswordViewModel model);
    Task<string> GetRole(string email);
    Task<bool> DeleteUser(string username);
    Task<bool> UpdateRole(string username, string role);
    Task<bool> GetUserByEmail(string email);
}
