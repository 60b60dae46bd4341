/*
 * Declares an empty class without state.
 */
namespace CM.Domain;

public class RoleSubMenuMapping
{
}
