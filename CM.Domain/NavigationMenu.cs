/*
 * An empty public class with no data.
 */
namespace CM.Domain;

public class NavigationMenu
{
}
