/*
 * An empty type with no fields or properties.
 */
namespace CM.Domain;

public class CreditNoteModal
{
}
