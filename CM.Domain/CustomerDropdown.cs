/*
 * A public class with no members and no state.
 */
namespace CM.Domain;

public class CustomerDropdown
{
}
