/*
 * Has no members, so it holds no data.
 */
namespace CM.Domain;

public class HousekeepingTaskForBooking
{
}
