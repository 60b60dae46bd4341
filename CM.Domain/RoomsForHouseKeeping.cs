/*
 * Declares no fields, properties or methods.
 */
namespace CM.Domain;

public class RoomsForHouseKeeping
{
}
