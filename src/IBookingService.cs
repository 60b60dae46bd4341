/*
 * Declares the awaitable contract for Booking records: CRUD, room mappings, payment and change
 * history, and lookups by reference, invoice or quotation. It also covers filtered reports,
 * merging, auto-assignment and locking. Reads return either IEnumerable or List depending on the
 * member, and many ids are nullable ints.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface IBookingService
    {
        Task<Booking> Get(int? id);
        Task<IEnumerable<VwBookingRoomMapping>> GetBookingRoomMapping(int? id);
        Task<IEnumerable<Booking>> GetAll();
        Task<IEnumerable<BookingForGrid>> GetAllBookingForGrid(DateTime fromDate, DateTime toDate);
        /// <summary>
        /// This GetAll overload takes a BookingsForDisplay and returns the same type, so one object
        /// carries both the query parameters and the result.
        /// </summary>
        Task<BookingsForDisplay> GetAll(BookingsForDisplay parameters);
        Task<Booking> Post(Booking model);
        Task<bool> Put(Booking model, int? id);
        Task<bool> Delete(int? id);
        Task<decimal> GetEarningsByMonth(int i);
        Task<IEnumerable<BookingPaymentHistory>> GetPaymentHistoryByBookingId(int? bookingId);
        Task<bool> PostHistory(BookingHistory model);

        Task<IEnumerable<BookingHistory>> GetHistoryByBookingId(int? bookingId);

        Task<List<BookingRoomMapping>> GetBookingRoomMappingByBookingId(int? bookingId);

        Task<IEnumerable<Booking>> GetByBookingRefNo(string bookingRefNo);
        Task<IEnumerable<BookingWithSameRef>> GetAllBySameBookingRefNo(string bookingRefNo, int bookingId);

        Task<List<Booking>> GetByBookingInvoiceId(int invoiceId);
        Task<List<Booking>> GetByBookingQuotationId(int quotationId);
        Task<Booking> GetBookingForEdit(int? id);
        Task<bool> UpdateTotalPayable(BookingTotalPayableModel model);
        Task<AllBookingDetails> GetBookingByType(BookingFilterModel model);
        Task<CompanyBookingDetails> GetBookingByCompany(BookingFilterModel model);
        Task<Booking> GetBookingByRefNo(string refNo, string lastName);
        Task<Booking> UpdateBookingStatusByRefNo(string refNo, string document1, string document2, string document3, string document4);

        /// <summary>
        /// The primary reference and the references to merge are both plain strings, and
        /// bookingRefs is a single string rather than a collection.
        /// </summary>
        Task<bool> MergeBookings(string primaryBookingRef, string bookingRefs);
        Task<IEnumerable<Booking>> GetBookingForInvoiceByCompany(int companyId);

        /// <summary>
        /// listOfBookings is passed as one string rather than as a list of ids.
        /// </summary>
        Task<List<Booking>> GetBookingForInvoiceByBookingIds(string listOfBookings);
 
        /// <summary>
        /// selectedDate is a nullable DateTime, so null is a legal argument.
        /// </summary>
        Task<bool> AutoAssignBookingsForToday(DateTime? selectedDate);
        Task<string> AutoAssignBooking(int bookingId);

        Task<bool> LockBooking(int bookingId);
    }
}
