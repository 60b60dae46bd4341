/*
 * Holds a single Code string.
 */
namespace CM.Domain;

public class RegistrationCode
{
    public string Code { get; set; }
}
