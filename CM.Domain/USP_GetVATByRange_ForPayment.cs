/*
 * Has no members, so instances hold nothing.
 */
namespace CM.Domain;

public class USP_GetVATByRange_ForPayment
{
}
