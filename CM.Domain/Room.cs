/*
 * Holds only a room Name string.
 */
namespace CM.Domain;

public class Room
{
    public string Name { get; set; }
}
