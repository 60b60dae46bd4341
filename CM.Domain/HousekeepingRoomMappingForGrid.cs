/*
 * Empty type; instances carry no state.
 */
namespace CM.Domain;

public class HousekeepingRoomMappingForGrid
{
}
