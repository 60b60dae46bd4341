/*
 * Declares no properties, fields or methods.
 */
namespace CM.Domain;

public class NavigationSubMenu
{
}
