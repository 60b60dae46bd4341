/*
 * A public type that holds no data.
 */
namespace CM.Domain;

public class ClosingBalanceReport
{
}
