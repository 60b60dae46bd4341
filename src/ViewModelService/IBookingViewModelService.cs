/*
 * Declares creating and editing a booking from a BookingViewModel with user, checkout time and VAT
 * percent; only creation takes tenant and property ids and returns a bool.
 */
using CM.Domain;

namespace CM.ApiClient.ViewModelService
{
    public interface IBookingViewModelService
    {
        Task<bool> CreateBooking(BookingViewModel bookingViewModel, string userName, int? userId, int? tenantId, int? propertyId, string checkOutTime, decimal currentVatPercent);
        Task EditBooking(BookingViewModel bookingViewModel, string userName, int? userId, string checkOutTime, decimal currentVatPercent);
    }
}
