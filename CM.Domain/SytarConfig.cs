/*
 * Holds only a non-nullable integer Id.
 */
namespace CM.Domain;

public class SytarConfig
{
    public int Id { get; set; }
}
