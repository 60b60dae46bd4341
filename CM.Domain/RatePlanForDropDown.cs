/*
 * Holds only a non-nullable integer Id, which is 0 when unset.
 */
namespace CM.Domain;

public class RatePlanForDropDown
{
    public int Id { get; set; }
}
