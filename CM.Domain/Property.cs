/*
 * Declares no members; HbsProperty and HbsPropertyDetails keep lists of it.
 */
namespace CM.Domain;

public class Property
{
}
