/*
 * A public class that declares no members, so its instances hold no data.
 */
namespace CM.Domain;

public class AdvancePayment
{
}
