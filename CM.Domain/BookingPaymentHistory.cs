/*
 * Declares an empty public class that holds no data.
 */
namespace CM.Domain;

public class BookingPaymentHistory
{
}
