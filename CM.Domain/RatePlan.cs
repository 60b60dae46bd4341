/*
 * Has an empty body and no members.
 */
namespace CM.Domain;

public class RatePlan
{
}
