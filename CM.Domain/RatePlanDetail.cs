/*
 * Declares an empty public type.
 */
namespace CM.Domain;

public class RatePlanDetail
{
}
