/*
 * Declares asynchronous report queries. Each takes an optional start and end date and returns a
 * list of result rows, and half of them also take an optional property id.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface IReportService
    {
        Task<List<USP_GetArrivalDetailsByRange_Result>> GetArrivalReport(DateTime? startDate, DateTime? endDate, int? propertyId);
        Task<List<USP_GetDepartureDetailsByRange_Result>> GetDepartureReport(DateTime? startDate, DateTime? endDate, int? propertyId);
        /// <summary>
        /// Filters by an optional service id instead of a property id, and returns breakfast-range
        /// rows.
        /// </summary>
        Task<List<USP_GetBreakfastByRange_Result>> GetServiceReport(DateTime? startDate, DateTime? endDate, int? serviceId);
        Task<List<USP_GetEcoTaxByRange_Result>> GetEcoTaxReport(DateTime? startDate, DateTime? endDate, int? propertyId);
        Task<List<USP_GetVATByRange_Result>> GetBillVatReport(DateTime? startDate, DateTime? endDate, int? propertyId);
        Task<List<Usp_Forecast>> GetHistoryAndForecastReport(DateTime? startDate, DateTime? endDate, int? propertyId);
        /// <summary>
        /// Shares the USP_GetVATByRange_Result row type with GetBillVatReport, so both lists carry
        /// the same columns.
        /// </summary>
        Task<List<USP_GetVATByRange_Result>> GetCashVatReport(DateTime? startDate, DateTime? endDate, int? propertyId);
        /// <summary>
        /// Reuses the arrival result row type and takes no property filter.
        /// </summary>
        Task<List<USP_GetArrivalDetailsByRange_Result>> GetGuestInHouseReport(DateTime? startDate, DateTime? endDate);
        Task<List<ClosingBalanceReport>> GetClosingBalanceReport(DateTime? startDate, DateTime? endDate);
        Task<List<CountryWiseGuest>> GenerateCountryWiseGuestReport(DateTime? startDate, DateTime? endDate);
        /// <summary>
        /// This call and the next one take only the date range and return their own VAT row types.
        /// </summary>
        Task<List<USP_GetVATByRange_ForExcel>> GetBillVatReportForExcel(DateTime? startDate, DateTime? endDate);
        Task<List<USP_GetVATByRange_ForPayment>> GetBillVatReportForPayment(DateTime? startDate, DateTime? endDate);
    }
}
