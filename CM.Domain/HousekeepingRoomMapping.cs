/*
 * Declares no properties or methods.
 */
namespace CM.Domain;

public class HousekeepingRoomMapping
{
}
