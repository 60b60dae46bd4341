/*
 * Declares an empty type that holds no data.
 */
namespace CM.Domain;

public class XeroConfig
{
}
