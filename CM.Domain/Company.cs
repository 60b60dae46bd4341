/*
 * Company with a non-nullable integer Id and a nullable CurrentDue amount.
 */
namespace CM.Domain;

public class Company
{
    public decimal? CurrentDue { get; set; }
    public int Id { get; set; }
}
