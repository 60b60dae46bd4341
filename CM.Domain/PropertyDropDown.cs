/*
 * Empty type: no fields or methods.
 */
namespace CM.Domain;

public class PropertyDropDown
{
}
