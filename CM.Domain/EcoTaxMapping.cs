/*
 * Line under an eco tax id holding nights, persons, price and total amount, all nullable.
 */
namespace CM.Domain;

public class EcoTaxMapping
{
    public int? EcoTaxId { get; set; }
    public int? NoOfNights { get; set; }
    public int? NoOfPerson { get; set; }
    public decimal? Price { get; set; }
    public decimal? TotalAmount { get; set; }
}
