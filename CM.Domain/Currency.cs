/*
 * Declares an empty public class without data.
 */
namespace CM.Domain;

public class Currency
{
}
