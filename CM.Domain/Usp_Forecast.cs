/*
 * Empty class that carries no data.
 */
namespace CM.Domain;

public class Usp_Forecast
{
}
