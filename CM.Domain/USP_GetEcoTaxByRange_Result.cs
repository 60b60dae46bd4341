/*
 * Has no properties or methods.
 */
namespace CM.Domain;

public class USP_GetEcoTaxByRange_Result
{
}
