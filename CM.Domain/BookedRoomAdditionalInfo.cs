/*
 * Has no properties or methods; instances hold nothing.
 */
namespace CM.Domain;

public class BookedRoomAdditionalInfo
{
}
