/*
 * Empty type without properties or methods.
 */
namespace CM.Domain;

public class ResetPasswordViewModel
{
}
