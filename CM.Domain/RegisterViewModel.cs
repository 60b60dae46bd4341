/*
 * A public class with no members.
 */
namespace CM.Domain;

public class RegisterViewModel
{
}
