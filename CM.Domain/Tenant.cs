/*
 * Declares an empty type with no data.
 */
namespace CM.Domain;

public class Tenant
{
}
