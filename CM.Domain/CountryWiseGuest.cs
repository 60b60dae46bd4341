/*
 * Holds a single CountryName string and nothing else.
 */
namespace CM.Domain;

public class CountryWiseGuest
{
    public string CountryName { get; set; }
}
