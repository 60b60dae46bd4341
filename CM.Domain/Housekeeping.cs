/*
 * An empty public class without members.
 */
namespace CM.Domain;

public class Housekeeping
{
}
