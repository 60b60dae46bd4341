/*
 * Declares an empty type without data.
 */
namespace CM.Domain;

public class PolicyType
{
}
