/*
 * Empty class without members.
 */
namespace CM.Domain;

public class USP_GetRoomByFilter_Result
{
}
