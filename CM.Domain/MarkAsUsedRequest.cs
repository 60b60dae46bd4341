/*
 * Pairs a Code string with an Email string.
 */
namespace CM.Domain;

public class MarkAsUsedRequest
{
    public string Code { get; set; }
    public string Email { get; set; }
}
