/*
 * A public class with no properties.
 */
namespace CM.Domain;

public class PropertyChannelMapping
{
}
