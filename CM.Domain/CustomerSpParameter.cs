/*
 * Carries two nullable integers, Status and Type, where null means not set.
 */
namespace CM.Domain;

public class CustomerSpParameter
{
    public int? Status { get; set; }
    public int? Type { get; set; }
}
