/*
 * Has no members and holds nothing.
 */
namespace CM.Domain;

public class RoomTypeServiceMappingModel
{
}
