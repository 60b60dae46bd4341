/*
 * Empty class; its instances carry no values.
 */
namespace CM.Domain;

public class CompanyBookingDetails
{
}
