/*
 * Declares no members, so instances carry nothing.
 */
namespace CM.Domain;

public class USP_GetBreakfastByRange_Result
{
}
