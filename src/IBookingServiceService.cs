/*
 * Declares awaitable operations on CM.Domain.BookingService records and on eco-tax records and
 * their mappings, many of them keyed by booking id. Each use of the BookingService type is written
 * with its full namespace.
 */
using CM.Domain;
using Microsoft.AspNetCore.Http;
namespace CM.ApiClient
{
    public interface IBookingServiceService
    {
        Task<CM.Domain.BookingService> Get(int? id);
        Task<IEnumerable<CM.Domain.BookingService>> GetAll();
        Task<bool> Post(CM.Domain.BookingService model);
        Task<bool> Put(CM.Domain.BookingService model, int? id);
        Task<bool> Delete(int? id);


        Task<bool> DeleteBookingServiceByBookingId(int? bookingId, int serviceId);

        /// <summary>
        /// forReport defaults to false and bookingServiceId defaults to 0, so callers may pass only
        /// the id.
        /// </summary>
        Task<List<BookingServiceMapping>> GetBookingServiceByBookingId(int? id, bool forReport = false, int bookingServiceId =0);

        Task<List<EcoTaxMapping>> GetEcoTaxesByBookingId(int? id);

        Task<EcoTax> GetEcoTaxByBookingId(int? id);
        /// <summary>
        /// AddEcoTax returns the EcoTax, while UpdateEcoTax and AddEcoTaxMapping return only a
        /// bool, and UpdateEcoTax takes a non-nullable id.
        /// </summary>
        Task<EcoTax> AddEcoTax(EcoTax tax);
        Task<bool> UpdateEcoTax(EcoTax tax, int id);
        Task<bool> AddEcoTaxMapping(EcoTaxMapping taxMapping);
        Task<bool> DeleteEcoTax(int? id);

        Task<EcoTaxMapping> GetEcoTaxMappingById(int? id);
        Task<EcoTax> GetEcoTaxById(int? id);
        Task<bool> DeleteEcoTaxMapping(int? id);

        Task<List<BookingServiceMapping>> GetBookingServiceMappingByPaymentMethod(int paymentMethodId);
    }
}
