/*
 * Has no properties or methods; it holds nothing.
 */
namespace CM.Domain;

public class EmailTemplateType
{
}
