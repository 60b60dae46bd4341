/*
 * Declares no members, so instances hold no data.
 */
namespace CM.Domain;

public class DailyReminder
{
}
