/*
 * Declares no fields or properties.
 */
namespace CM.Domain;

public class USP_GetRoomTypeswithRoomCount_Result
{
}
