/*
 * An empty public class without data.
 */
namespace CM.Domain;

public class RoomWithStatus
{
}
