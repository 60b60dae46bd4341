/*
 * Declares an empty class with no state.
 */
namespace CM.Domain;

public class CancelationPolicy
{
}
