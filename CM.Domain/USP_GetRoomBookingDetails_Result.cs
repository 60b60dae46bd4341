/*
 * Declares an empty type holding no data.
 */
namespace CM.Domain;

public class USP_GetRoomBookingDetails_Result
{
}
