/*
 * No fields, properties or methods are declared here.
 */
namespace CM.Domain;

public class BookingsForDisplay
{
}
