/*
 * Per-instance property settings: name, contact, address and country details, defaults for board,
 * booking status, country, currency, language and rate plan, two display flags, a logo, terms and
 * a list of Property records. Its 25 members match the static HbsProperty class by name and type,
 * so values can be copied across one to one.
 */
namespace CM.Domain;

public class HbsPropertyDetails
{
    public string AboutUs { get; set; }
    public string Address { get; set; }
    public string City { get; set; }
    public string CountryCode { get; set; }
    public int? CountryId { get; set; }
    public string CountryName { get; set; }
    public string CountryShortName { get; set; }
    public int? DefaultBoard { get; set; }
    public int? DefaultBookingStatus { get; set; }
    public string DefaultCountry { get; set; }
    public string DefaultCurrency { get; set; }
    public string DefaultCurrencyName { get; set; }
    public string DefaultLanguage { get; set; }
    public int? DefaultRatePlanId { get; set; }
    /// <summary>
    /// Both DoNotShow flags are plain bools, so they read false unless they are set.
    /// </summary>
    public bool DoNotShowEstimatedPrice { get; set; }
    public bool DoNotShowRoomPrices { get; set; }
    public string Email { get; set; }
    public int Id { get; set; }
    public bool IsDeleted { get; set; }
    public string Logo { get; set; }
    public string Name { get; set; }
    public string Phone { get; set; }
    public List<Property> Property { get; set; }
    public string Subscription { get; set; }
    public string TAndC { get; set; }
}
