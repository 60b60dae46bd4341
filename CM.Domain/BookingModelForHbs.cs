/*
 * Booking reference text and a non-nullable DefaultPrice, which reads 0 until it is set.
 */
namespace CM.Domain;

public class BookingModelForHbs
{
    public string BookingRefNo { get; set; }
    public decimal DefaultPrice { get; set; }
}
