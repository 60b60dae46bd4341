/*
 * No fields, properties or methods here.
 */
namespace CM.Domain;

public class TenantDetails
{
}
