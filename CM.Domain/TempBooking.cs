/*
 * A public class that declares nothing.
 */
namespace CM.Domain;

public class TempBooking
{
}
