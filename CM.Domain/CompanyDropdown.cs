/*
 * Declares no members at all.
 */
namespace CM.Domain;

public class CompanyDropdown
{
}
