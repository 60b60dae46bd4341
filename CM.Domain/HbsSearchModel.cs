/*
 * Declares an empty type that carries no data.
 */
namespace CM.Domain;

public class HbsSearchModel
{
}
