/*
 * Declares no members, so it holds no state.
 */
namespace CM.Domain;

public class Status
{
}
