/*
 * No fields or properties; instances hold nothing.
 */
namespace CM.Domain;

public class HmsDashboard
{
}
