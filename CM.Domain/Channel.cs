/*
 * Has an empty body: no properties, fields or methods.
 */
namespace CM.Domain;

public class Channel
{
}
