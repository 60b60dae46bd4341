/*
 * Fetches report rows from "Reports" endpoints by posting a RoomsSpParameter body that carries the
 * requested date range. Each report row shape has its own extended client field. Some clients
 * serve two reports with the same row type: arrival rows back both the arrival and guest-in-house
 * reports, and VAT rows back both the bill and cash VAT reports. Every method awaits PostData and
 * copies the returned rows into a List; the country-wise report sorts them first.
 */
using CM.Domain;

namespace CM.ApiClient;

public class ReportService : IReportService
{
    /// <summary>
    /// Shared by the arrival and guest-in-house reports, which return the same row type.
    /// </summary>
    IExtendedApiClientService<USP_GetArrivalDetailsByRange_Result, RoomsSpParameter> _arrivalService;
    /// <summary>
    /// Serves the service report, the only one here that sends a ServiceId in the request body.
    /// </summary>
    IExtendedApiClientService<USP_GetBreakfastByRange_Result, RoomsSpParameter> _breakfastService;
    IExtendedApiClientService<USP_GetDepartureDetailsByRange_Result, RoomsSpParameter> _departureService;
    IExtendedApiClientService<USP_GetEcoTaxByRange_Result, RoomsSpParameter> _ecoTaxService;
    /// <summary>
    /// Shared by the bill VAT and cash VAT reports; only the route differs between the two
    /// requests.
    /// </summary>
    IExtendedApiClientService<USP_GetVATByRange_Result, RoomsSpParameter> _vatService;
    IExtendedApiClientService<Usp_Forecast, RoomsSpParameter> _forecastService;
    IExtendedApiClientService<ClosingBalanceReport, RoomsSpParameter> _closingService;
    IExtendedApiClientService<CountryWiseGuest, RoomsSpParameter> _guestService;
    /// <summary>
    /// The Excel and payment VAT variants have their own row types, so each needs its own client
    /// even though the request body matches the other VAT reports.
    /// </summary>
    IExtendedApiClientService<USP_GetVATByRange_ForExcel, RoomsSpParameter> _forExcelService;
    IExtendedApiClientService<USP_GetVATByRange_ForPayment, RoomsSpParameter> _forPaymentService;
    public ReportService(IExtendedApiClientService<USP_GetArrivalDetailsByRange_Result,RoomsSpParameter> arrivalService,
        IExtendedApiClientService<USP_GetBreakfastByRange_Result, RoomsSpParameter> breakfastService,
        IExtendedApiClientService<USP_GetDepartureDetailsByRange_Result, RoomsSpParameter> departureService,
        IExtendedApiClientService<USP_GetEcoTaxByRange_Result, RoomsSpParameter> ecoTaxService,
        IExtendedApiClientService<USP_GetVATByRange_Result, RoomsSpParameter> vatService, IExtendedApiClientService<Usp_Forecast, RoomsSpParameter> forecastService,
        IExtendedApiClientService<ClosingBalanceReport, RoomsSpParameter> closingService, IExtendedApiClientService<CountryWiseGuest, RoomsSpParameter> guestService,
        IExtendedApiClientService<USP_GetVATByRange_ForExcel, RoomsSpParameter> forExcel, IExtendedApiClientService<USP_GetVATByRange_ForPayment, RoomsSpParameter> forPayment)
    {
        _arrivalService = arrivalService;
        _breakfastService = breakfastService;
        _departureService = departureService;
        _ecoTaxService = ecoTaxService;
        _vatService = vatService;
        _forecastService = forecastService;
        _closingService = closingService;
        _guestService = guestService;
        _forExcelService = forExcel;
        _forPaymentService = forPayment;
    }

    /// <summary>
    /// Posts the dates as given, nulls included, to the arrival route. ToList materialises the
    /// returned sequence so callers get an indexable list.
    /// </summary>
    public async Task<List<USP_GetArrivalDetailsByRange_Result>> GetArrivalReport(DateTime? startDate, DateTime? endDate, int? propertyId)
    {
        return (await _arrivalService.PostData("Reports/GetArrivalReport",
            new RoomsSpParameter()
            {
                Fromdate = startDate,
                Todate = endDate
            })).ToList();
    }

    public async Task<List<USP_GetArrivalDetailsByRange_Result>> GetGuestInHouseReport(DateTime? startDate, DateTime? endDate)
    {
        return (await _arrivalService.PostData("Reports/GetGuestInHouseReport",
            new RoomsSpParameter()
            {
                Fromdate = startDate,
                Todate = endDate
            })).ToList();
    }

    /// <summary>
    /// serviceId is copied into the body alongside the dates; null values are sent unchanged.
    /// </summary>
    public async Task<List<USP_GetBreakfastByRange_Result>> GetServiceReport(DateTime? startDate, DateTime? endDate, int? serviceId)
    {
        return (await _breakfastService.PostData("Reports/GetServiceReport",
            new RoomsSpParameter()
            {
                Fromdate = startDate,
                Todate = endDate,
                ServiceId = serviceId
            })).ToList();

    }

    public async Task<List<USP_GetDepartureDetailsByRange_Result>> GetDepartureReport(DateTime? startDate, DateTime? endDate, int? propertyId)
    {
        return (await _departureService.PostData("Reports/GetDepartureReport",
           new RoomsSpParameter()
           {
               Fromdate = startDate,
               Todate = endDate
           })).ToList();
    }

    public async Task<List<USP_GetEcoTaxByRange_Result>> GetEcoTaxReport(DateTime? startDate, DateTime? endDate, int? propertyId)
    {
        return (await _ecoTaxService.PostData("Reports/GetEcoTaxReport",
           new RoomsSpParameter()
           {
               Fromdate = startDate,
               Todate = endDate
           })).ToList();

    }

    /// <summary>
    /// Posts to the "Reports/GetForecastReport" route and reads the rows as Usp_Forecast.
    /// </summary>
    public async Task<List<Usp_Forecast>> GetHistoryAndForecastReport(DateTime? startDate, DateTime? endDate, int? propertyId)
    {
        return (await _forecastService.PostData("Reports/GetForecastReport",
           new RoomsSpParameter()
           {
               Fromdate = startDate,
               Todate = endDate
           })).ToList();
    }

    /// <summary>
    /// Rows come back as USP_GetVATByRange_ForExcel, a separate shape from the bill VAT rows, for
    /// the same date-range body.
    /// </summary>
    public async Task<List<USP_GetVATByRange_ForExcel>> GetBillVatReportForExcel(DateTime? startDate, DateTime? endDate)
    {
        return (await _forExcelService.PostData("Reports/GetBillVatReportForExcel",
          new RoomsSpParameter()
          {
              Fromdate = startDate,
              Todate = endDate
          })).ToList();
    }

    public async Task<List<USP_GetVATByRange_ForPayment>> GetBillVatReportForPayment(DateTime? startDate, DateTime? endDate)
    {
        return (await _forPaymentService.PostData("Reports/GetBillVatReportForPayment",
          new RoomsSpParameter()
          {
              Fromdate = startDate,
              Todate = endDate
          })).ToList();
    }

    public async Task<List<USP_GetVATByRange_Result>> GetBillVatReport(DateTime? startDate, DateTime? endDate, int? propertyId)
    {
        return (await _vatService.PostData("Reports/GetBillVatReport",
          new RoomsSpParameter()
          {
              Fromdate = startDate,
              Todate = endDate
          })).ToList();
    }

    /// <summary>
    /// Same client and row type as GetBillVatReport; only the route differs.
    /// </summary>
    public async Task<List<USP_GetVATByRange_Result>> GetCashVatReport(DateTime? startDate, DateTime? endDate, int? propertyId)
    {
        return (await _vatService.PostData("Reports/GetCashVatReport",
          new RoomsSpParameter()
          {
              Fromdate = startDate,
              Todate = endDate
          })).ToList();
    }

    /// <summary>
    /// Posts to the "GetClosingBalanceByUser" route; the body holds only the date range.
    /// </summary>
    public async Task<List<ClosingBalanceReport>> GetClosingBalanceReport(DateTime? startDate, DateTime? endDate)
    {
        return (await _closingService.PostData("Reports/GetClosingBalanceByUser",
          new RoomsSpParameter()
          {
              Fromdate = startDate,
              Todate = endDate
          })).ToList();
    }

    /// <summary>
    /// Unlike the other reports, these rows are not returned in server order.
    /// </summary>
    public async Task<List<CountryWiseGuest>> GenerateCountryWiseGuestReport(DateTime? startDate, DateTime? endDate)
    {
        var result = await _guestService.PostData("Reports/GenerateCountryWiseGuest",
          new RoomsSpParameter()
          {
              Fromdate = startDate,
              Todate = endDate
          });

        // OrderBy sorts ascending by CountryName with the default string comparer. Rows with equal
        // names keep their server order.
        return result.OrderBy(z=>z.CountryName).ToList();
    }
}
