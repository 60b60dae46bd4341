/*
 * A public class with an empty body.
 */
namespace CM.Domain;

public class PropertyType
{
}
