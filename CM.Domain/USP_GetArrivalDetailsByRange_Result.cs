/*
 * An empty public class.
 */
namespace CM.Domain;

public class USP_GetArrivalDetailsByRange_Result
{
}
