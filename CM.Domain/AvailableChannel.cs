/*
 * Declares no members, so an instance carries no state.
 */
namespace CM.Domain;

public class AvailableChannel
{
}
