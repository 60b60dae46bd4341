/*
 * Declares an empty class that holds nothing.
 */
namespace CM.Domain;

public class PropertyImage
{
}
