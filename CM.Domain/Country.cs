/*
 * Has no members, so instances hold nothing.
 */
namespace CM.Domain;

public class Country
{
}
