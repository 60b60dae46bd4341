/*
 * Declares an empty class with nothing inside.
 */
namespace CM.Domain;

public class HousekeepingTaskMapping
{
}
