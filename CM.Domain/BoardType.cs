/*
 * A public class with an empty body and no data.
 */
namespace CM.Domain;

public class BoardType
{
}
