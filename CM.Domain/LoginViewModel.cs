/*
 * Declares no members, yet the example's POST /login route binds it from the request and passes it
 * to IAuthenticateService.Login.
 */
namespace CM.Domain;

public class LoginViewModel
{
}
