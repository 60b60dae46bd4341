/*
 * Nullable total Amount plus a list of StayPrice entries, which is null until assigned.
 */
namespace CM.Domain;

public class BookingPriceModel
{
    public decimal? Amount { get; set; }
    public List<StayPrice> StayPrices { get; set; }
}
