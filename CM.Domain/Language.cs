/*
 * Declares no members and no state.
 */
namespace CM.Domain;

public class Language
{
}
