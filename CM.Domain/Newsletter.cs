/*
 * Empty type whose instances hold nothing.
 */
namespace CM.Domain;

public class Newsletter
{
}
