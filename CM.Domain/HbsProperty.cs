/*
 * Static copy of the property settings, with the same 25 names and types as HbsPropertyDetails.
 * Because every member is static, one set of values is shared by the whole process, across all
 * requests, sessions and threads. Values stay null, false or 0 until some code assigns them, and a
 * later assignment replaces them for every reader.
 */
namespace CM.Domain;

public static class HbsProperty
{
    public static string AboutUs { get; set; }
    public static string Address { get; set; }
    public static string City { get; set; }
    public static string CountryCode { get; set; }
    public static int? CountryId { get; set; }
    public static string CountryName { get; set; }
    public static string CountryShortName { get; set; }
    public static int? DefaultBoard { get; set; }
    public static int? DefaultBookingStatus { get; set; }
    public static string DefaultCountry { get; set; }
    public static string DefaultCurrency { get; set; }
    public static string DefaultCurrencyName { get; set; }
    public static string DefaultLanguage { get; set; }
    public static int? DefaultRatePlanId { get; set; }
    public static bool DoNotShowEstimatedPrice { get; set; }
    public static bool DoNotShowRoomPrices { get; set; }
    public static string Email { get; set; }
    public static int Id { get; set; }
    public static bool IsDeleted { get; set; }
    public static string Logo { get; set; }
    public static string Name { get; set; }
    public static string Phone { get; set; }
    /// <summary>
    /// Shared static list: changing its items or replacing it affects every caller at once.
    /// </summary>
    public static List<Property> Property { get; set; }
    public static string Subscription { get; set; }
    public static string TAndC { get; set; }
}
