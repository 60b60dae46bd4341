/*
 * Empty type: no properties, fields or methods.
 */
namespace CM.Domain;

public class CustomerDropdownForReport
{
}
