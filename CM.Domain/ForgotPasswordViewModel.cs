/*
 * Empty type without any members.
 */
namespace CM.Domain;

public class ForgotPasswordViewModel
{
}
