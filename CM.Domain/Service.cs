/*
 * Service with a name, a rate and a VAT percent; both decimals read 0 until set.
 */
namespace CM.Domain;

public class Service
{
    public decimal Rate { get; set; }
    public string ServiceName { get; set; }
    public decimal VATPercent { get; set; }
}
