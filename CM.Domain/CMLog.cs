/*
 * A public class with no members, so it holds no data.
 */
namespace CM.Domain;

public class CMLog
{
}
