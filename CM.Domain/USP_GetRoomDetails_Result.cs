/*
 * A public type that declares nothing.
 */
namespace CM.Domain;

public class USP_GetRoomDetails_Result
{
}
