/*
 * Has no fields or properties.
 */
namespace CM.Domain;

public class RoleMenuMapping
{
}
