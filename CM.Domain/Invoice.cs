/*
 * A public type with no fields or properties.
 */
namespace CM.Domain;

public class Invoice
{
}
