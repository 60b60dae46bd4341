/*
 * Drives the booking-side client services against the stub back end and checks both what they
 * return and the requests they sent. Simple reads answer from replies set per route, while posts
 * land in the stub's per-collection records, where an empty collection hands out ids from 1, so
 * asserts can name booking 1, customer 1 or eco tax 2. The create and edit tests first set the
 * price and read-back replies the service calls for, then run one CreateBooking or EditBooking.
 * They then read the logged bodies in order to check prices, discounts, breakfast rows, eco tax
 * and history text.
 */
using CM.ApiClient.ViewModelService;

namespace CM.ApiClient.Tests;

public class BookingTests(CmApiFixture api) : ApiTest(api)
{
    /// <summary>
    /// Reads a numeric field of a logged request's body as a decimal; a field the body lacks gives
    /// null rather than zero, so an assert against a number fails on a missing field.
    /// </summary>
    private static decimal? Number(JsonNode request, string name) => (decimal?)request["body"]![name];

    [Fact]
    public async Task J7_post_a_booking_then_read_it_its_history_and_room_mappings()
    {
        var bookings = Get<IBookingService>();

        // The Bookings collection starts empty and the posted booking carries an id of 0 or none,
        // so the stub stores and echoes it as id 1, which the first assert checks.
        var booking = await bookings.Post(new Booking { BookingRefNo = "R1", Guests = 2 });
        // Set replies are checked before stored records, so this one-element array answers
        // Bookings/1 even though record 1 now exists; Get(1) giving R1 shows it takes the booking
        // out of a list answer.
        Reply("GET", "Bookings/1", new[] { booking });
        Reply("GET", "BookingHistories/GetBookingHistoryByBookingId/1", new[] { new { bookingId = 1, actionDesc = "created" } });
        Reply("GET", "BookingRoomMappings/GetBookingRoomMappingByBookingId/1", new[] { new { id = 4, bookingId = 1, roomId = 15 } });

        Assert.Equal(1, booking.Id);
        Assert.Equal("R1", (await bookings.Get(1)).BookingRefNo);
        Assert.Equal("created", (await bookings.GetHistoryByBookingId(1)).Single().ActionDesc);
        Assert.Equal(15, (await bookings.GetBookingRoomMappingByBookingId(1)).Single().RoomId);
        // The guest count is checked in the POST body as sent, under the camel-case name guests.
        Assert.Equal(2, Number(Sent("POST", "Bookings").Single(), "guests"));
    }

    [Fact]
    public async Task Invoices_by_company_keep_only_checked_out_bookings_with_money_owed_that_have_not_ended()
    {
        // Relative to run time, so ToDate lies one day ahead whenever the test runs.
        var tomorrow = DateTime.Now.AddDays(1);
        // Only booking 1 should survive: 2 differs only in BookingType 2, 3 is paid in full (100
        // of 100), 4 ended two days ago and 5 has no ToDate.
        Reply("GET", "Bookings/GetBookingByCompany/7", new[]
        {
            new Booking { Id = 1, BookingType = 3, TotalPayable = 100, TotalPaid = 40, ToDate = tomorrow },
            new Booking { Id = 2, BookingType = 2, TotalPayable = 100, TotalPaid = 40, ToDate = tomorrow },
            new Booking { Id = 3, BookingType = 3, TotalPayable = 100, TotalPaid = 100, ToDate = tomorrow },
            new Booking { Id = 4, BookingType = 3, TotalPayable = 100, TotalPaid = 40, ToDate = DateTime.Now.AddDays(-2) },
            new Booking { Id = 5, BookingType = 3, TotalPayable = 100, TotalPaid = 40 },
        });

        Assert.Equal(1, (await Get<IBookingService>().GetBookingForInvoiceByCompany(7)).Single().Id);
    }

    [Fact]
    public async Task The_grid_sends_day_first_dates_and_an_empty_booking_read_throws()
    {
        var bookings = Get<IBookingService>();

        // No reply is set, so the stub answers 404; only the logged route matters here, with 5
        // March 2027 written day first as 05-03-2027.
        await bookings.GetAllBookingForGrid(new DateTime(2027, 3, 5), new DateTime(2027, 3, 6));

        Assert.Single(Sent("GET", "Bookings/GetBookingsForGrid?fromDate=05-03-2027&toDate=06-03-2027"));
        // No Bookings record 9 exists, so the stub gives 404 with null data, and the read must
        // throw InvalidDataException instead of returning null.
        await Assert.ThrowsAsync<InvalidDataException>(() => bookings.Get(9));
    }

    /// <summary>
    /// Builds the create form: a new customer with no id, a stay from 5 January 2027 lasting the
    /// given nights on rate plan 1, and eco tax on; in the tests below a rooms text starting 2
    /// yields two posted bookings and one starting 3 yields three, all for roomId 15.
    /// </summary>
    private static BookingViewModel Form(string rooms, int nights, int board, int bookingType, decimal totalDiscount) => new()
    {
        NewCustomer = new Customer { FirstName = "Ann", Email = "ann@example.com" },
        NewBooking = new Booking
        {
            FromDate = new DateTime(2027, 1, 5), ToDate = new DateTime(2027, 1, 5).AddDays(nights), RatePlan = 1,
            RoomTxt = rooms, Board = board, BookingType = bookingType, TotalDiscount = totalDiscount
        },
        AddEcoTax = true
    };

    /// <summary>
    /// Sets the replies CreateBooking reads back: one price for rooms 15_1 on rate plan 1 over the
    /// stay (three nights gives 2027-01-05 to 2027-01-08), worth 100 with two stay prices, and an
    /// edit read of 120 payable and 25 VAT for booking ids 1 to n, which are the ids the stub hands
    /// the n posted bookings.
    /// </summary>
    private void PriceAndBookingsReadBack(int nights, int bookings)
    {
        Reply("GET", $"RoomTypeByDates/GetRoomPriceByDatesWithRange/2027-01-05/{new DateTime(2027, 1, 5).AddDays(nights):yyyy-MM-dd}/15_1/1",
            new BookingPriceModel { Amount = 100, StayPrices = [new StayPrice(), new StayPrice()] });
        for (var id = 1; id <= bookings; id++)
        {
            Reply("GET", $"Bookings/GetBookingForEdit/{id}", new Booking { Id = id, TotalPayable = 120, VAT = 25 });
        }
    }

    /// <summary>
    /// Action texts of every history post in the order sent; the trailing slash is part of the
    /// route as logged.
    /// </summary>
    private List<string> History() => Sent("POST", "BookingHistories/").Select(request => (string)request["body"]!["actionDesc"]).ToList();

    [Fact]
    public async Task J8_create_booking_posts_the_customer_bookings_prices_breakfast_eco_tax_and_history()
    {
        PriceAndBookingsReadBack(3, 2);
        Store("Services", new { id = 17, rate = 10, vatPercent = 10, serviceName = "Breakfast" });

        // The customer is posted first and gets id 1, which is why every posted booking carries
        // customer 1.
        await Get<IBookingViewModelService>().CreateBooking(Form("2-15-2-1-120", 3, 3, 1, 0), "ann", 5, 8, 9, "11:00", 20);

        Assert.Equal("Ann", (string)Sent("POST", "Customers").Single()["body"]!["firstName"]);
        var posted = Sent("POST", "Bookings");
        Assert.Equal(2, posted.Count);
        Assert.All(posted, booking =>
        {
            Assert.Equal(120, Number(booking, "totalPayable"));
            Assert.Equal(20, Number(booking, "vat"));
            Assert.Equal(1, Number(booking, "customer"));
            Assert.Equal(15, Number(booking, "roomId"));
        });
        Assert.Equal([120m, 120m], Sent("POST", "BookingRoomMappings").Select(mapping => Number(mapping, "amount")));
        Assert.Equal(2, Sent("POST", "StayPrice/PostStayPrice/1").Single()["body"]!.AsArray().Count);
        Assert.Single(Sent("POST", "StayPrice/PostStayPrice/2"));
        var breakfast = Sent("POST", "BookingService");
        // Six rows: one per night (5, 6 and 7 January) for each of the two bookings, so the third
        // row is the first booking's last night, billed 7 January.
        Assert.Equal(6, breakfast.Count);
        Assert.All(breakfast, row => Assert.Equal(30, Number(row, "totalAmount")));
        Assert.Equal("2027-01-07T00:00:00", (string)breakfast[2]["body"]!["billDate"]);
        // Each booking gets an eco tax of 3, stored as ids 1 and 2 in posting order, and each
        // mapping points at its own tax.
        Assert.Equal([3m, 3m], Sent("POST", "EcoTax").Select(tax => Number(tax, "totalPayable")));
        Assert.Equal([1m, 2m], Sent("POST", "EcoTaxMapping").Select(mapping => Number(mapping, "ecoTaxId")));
        // The last PUT of booking 1 adds its eco tax of 3 to the read-back 120, giving 123, while
        // VAT stays the read-back 25.
        var withEcoTax = Sent("PUT", "Bookings/1").Last();
        Assert.Equal((123m, 25m), (Number(withEcoTax, "totalPayable"), Number(withEcoTax, "vat")));
        // The payable change in the history is 120 plus the three breakfast rows of 30, giving
        // 210.
        Assert.Equal(
            ["Booking created by ann for 120", "3 Breakfast added by ann", "Total payable changed From 120 To 210 by ann", "EcoTax of 3 recorded by ann"],
            History().Take(4));
    }

    [Fact]
    public async Task The_overall_discount_is_used_up_once_and_the_eco_tax_stops_at_five_per_person()
    {
        PriceAndBookingsReadBack(12, 3);

        await Get<IBookingViewModelService>().CreateBooking(Form("3-15-2-0-100", 12, 1, 1, 150), "ann", 5, 8, 9, "11:00", 20);

        // The overall discount of 150 is spent booking by booking: the first takes 100, the second
        // the remaining 50, the third nothing.
        Assert.Equal([100m, 50m, 0m], Sent("POST", "Bookings").Select(booking => Number(booking, "discount")));
        // Twelve nights would raise the tax further, yet each total holds at 10, the cap the test
        // name refers to.
        Assert.All(Sent("POST", "EcoTax"), tax => Assert.Equal(10, Number(tax, "totalPayable")));
    }

    [Fact]
    public async Task A_quotation_booking_posts_the_quotation_first_and_puts_it_back_with_the_booking_ids()
    {
        PriceAndBookingsReadBack(2, 2);

        await Get<IBookingViewModelService>().CreateBooking(Form("2-15-2-0-100", 2, 1, 4, 0), "ann", 5, 8, 9, "11:00", 20);

        var requests = Requests();
        // Order is read from the request log, which the stub appends in arrival order, so the
        // quotation POST must come before the first booking POST.
        Assert.True(requests.FindIndex(request => (string)request["route"] == "Quotations") < requests.FindIndex(request => (string)request["route"] == "Bookings"));
        // The quotation is the first record in its collection and gets id 1, which every booking
        // must carry; the later PUT lists both booking ids, 1 and 2.
        Assert.All(Sent("POST", "Bookings"), booking => Assert.Equal(1, Number(booking, "quotationId")));
        Assert.Equal("[1,2]", Sent("PUT", "Quotations/1").Single()["body"]!["bookingId"]!.ToJsonString());
    }

    [Fact]
    public async Task Edit_booking_adds_a_customer_for_a_new_email_reprices_a_new_board_and_logs_room_and_date_changes()
    {
        // Record 7 is stored so the PUT of booking 7 finds it instead of a 404; booking 7 has
        // services 17 and 97 and booking 8 one more, so only 7/97 should be deleted.
        Store("Bookings", new { id = 7 });
        Store("Services", new { id = 17, rate = 10, vatPercent = 10 });
        Store("BookingService", new { bookingId = 7, serviceId = 17, totalAmount = 30 });
        Store("BookingService", new { bookingId = 7, serviceId = 97, totalAmount = 40 });
        Store("BookingService", new { bookingId = 8, serviceId = 17, totalAmount = 50 });
        // Room names come from these records: 101 for the old room 15 named by the mapping reply,
        // 102 for the form's new room 16.
        Store("Rooms", new { id = 15, name = "101" });
        Store("Rooms", new { id = 16, name = "102" });
        Reply("GET", "BookingRoomMappings/GetBookingRoomMappingByBookingId/7", new[] { new { id = 3, bookingId = 7, roomId = 15 } });
        // The new email differs from CustEmail, so a new customer is posted with its id reset to 0
        // and the stub gives it id 1, which the booking PUT then carries.
        var form = new BookingViewModel
        {
            CustEmail = "old@example.com",
            NewCustomer = new Customer { Id = 4, Email = "new@example.com" },
            NewBooking = new Booking
            {
                Id = 7, RoomId = 16, BookingType = 2, FromDate = new DateTime(2027, 1, 5), ToDate = new DateTime(2027, 1, 8),
                Board = 3, BoardBeforeEdit = 5, Guests = 1, Kids = 0, TotalPayable = 160, Discount = 10,
                FromDateBeforeEdit = "2027-01-04", ToDateBeforeEdit = "2027-01-08"
            }
        };

        await Get<IBookingViewModelService>().EditBooking(form, "ann", 5, "11:00", 20);

        Assert.Equal(0, Number(Sent("POST", "Customers").Single(), "id"));
        Assert.Equal(1, Number(Sent("PUT", "Bookings/7").Single(), "customer"));
        // The board changed from 5 to 3, so the payable is repriced and the PUT sends 120 rather
        // than the form's 160.
        Assert.Equal(120, Number(Sent("PUT", "Bookings/7").Single(), "totalPayable"));
        Assert.Single(Sent("DELETE", "BookingService/DeleteBookingServiceByBookingId/7/97"));
        // The status update goes to the old room 15, taken from the mapping reply.
        Assert.Equal(15, Number(Sent("POST", "Rooms/UpdateRoomStatus").Single(), "roomId"));
        Assert.Equal(
            ["1 Breakfast added by ann", "Room changed by ann from 101 to 102", "Guest Checked In by ann", "Booking dates changed From 2027/01/04-2027/01/08 To 2027/01/05-2027/01/08 by ann"],
            History());

        // Booking 9 has no mapping reply, so the stub answers 404, the old room name stays empty
        // and the history line holds two spaces before to.
        var unmapped = new BookingViewModel { NewCustomer = new Customer(), NewBooking = new Booking { Id = 9, RoomId = 16 } };
        await Get<IBookingViewModelService>().EditBooking(unmapped, "ann", 5, "11:00", 20);
        Assert.Equal("Room changed by ann from  to 102", History().Last());
    }
}

/// <summary>
/// Checks the eco tax, customer, company, invoice, quotation and dashboard services, mostly by
/// setting a reply and reading how the service reshapes it.
/// </summary>
public class BookingAccountTests(CmApiFixture api) : ApiTest(api)
{
    [Fact]
    public async Task J9_add_eco_tax_returns_it_with_its_id_and_a_mapping_is_posted_for_it()
    {
        var services = Get<IBookingServiceService>();

        // Eco tax is the first record in its collection, so the echoed tax comes back as id 1,
        // which the mapping then posts.
        var tax = await services.AddEcoTax(new EcoTax { BookingId = 3, TotalPayable = 4 });
        Assert.True(await services.AddEcoTaxMapping(new EcoTaxMapping { EcoTaxId = tax.Id, NoOfPerson = 2 }));

        Assert.Equal(1, tax.Id);
        Assert.Equal(1, (int)Sent("POST", "EcoTaxMapping").Single()["body"]!["ecoTaxId"]);
    }

    [Fact]
    public async Task J10_customers_by_booking_type_are_mapped_with_missing_counts_as_zero()
    {
        Reply("POST", "Customers/GetCustomersByBookingType", new[]
        {
            new { id = 1, firstName = "Ann", noOfPerson = (int?)2, noOfNights = (int?)3 },
            new { id = 2, firstName = "Bob", noOfPerson = (int?)null, noOfNights = (int?)null },
        });

        // Only the first two arguments reach the body, as status 1 and type 2; null counts in the
        // answer map to 0.
        var customers = await Get<ICustomerService>().GetCustomerByBookingType(2, 1, 9, 8);

        Assert.Equal("{\"status\":1,\"type\":2}", Sent("POST", "Customers/GetCustomersByBookingType").Single()["body"]!.ToJsonString());
        Assert.Equal(["Ann", "Bob"], customers.Select(customer => customer.FirstName));
        Assert.Equal([2, 0], customers.Select(customer => customer.NoOfPerson));
        Assert.Equal([3, 0], customers.Select(customer => customer.NoOfNights));
    }

    [Fact]
    public async Task J11_companies_get_their_due_from_their_bookings_and_keep_their_own_without_bookings()
    {
        Store("Company", new { id = 1, currentDue = 0 });
        Store("Company", new { id = 2, currentDue = 75 });
        var tomorrow = DateTime.Now.AddDays(1);
        // Only the first booking counts, giving 500 - 200 = 300; the fully paid, type 2 and
        // open-ended ones add nothing, and company 2's booking read has no reply and gets a 404,
        // so it keeps its own 75.
        Reply("GET", "Bookings/GetBookingByCompany/1", new[]
        {
            new Booking { BookingType = 3, TotalPayable = 500, TotalPaid = 200, ToDate = tomorrow },
            new Booking { BookingType = 3, TotalPayable = 100, TotalPaid = 100, ToDate = tomorrow },
            new Booking { BookingType = 2, TotalPayable = 100, TotalPaid = 0, ToDate = tomorrow },
            new Booking { BookingType = 3, TotalPayable = 100, TotalPaid = 0 },
        });

        var companies = await Get<ICompanyService>().GetAll();

        Assert.Equal([300m, 75m], companies.Select(company => company.CurrentDue));
    }

    [Fact]
    public async Task J12_invoice_number_comes_with_a_day_first_date()
    {
        // The route puts the id 4 before the list 1,2, the reverse of the argument order, and the
        // date comes back day first.
        Reply("GET", "BookingInvoices/GetInvoiceNo/4/1,2", new { invoiceNo = "INV-9", invoiceDate = new DateTime(2027, 3, 5) });

        Assert.Equal(("INV-9", "05-03-2027"), await Get<IBookingInvoiceService>().GetInvoiceNo("1,2", 4));
    }

    [Fact]
    public async Task J13_post_returns_the_new_quotation_id_and_confirm_reports_the_answer()
    {
        var quotations = Get<IQuotationService>();
        Reply("GET", "Quotations/ConfirmBooking/1", true);

        Assert.Equal(1, await quotations.Post(new Quotation { CustomerId = 3 }));
        Assert.True(await quotations.ConfirmBooking(1));
        // No reply is set for quotation 2, so its three-segment route gets a 404 and the service
        // reports false.
        Assert.False(await quotations.ConfirmBooking(2));
    }

    [Fact]
    public async Task J15_dashboard_gives_default_reserved_and_available_rooms_for_seven_days()
    {
        // Room type 3 has 10 rooms by default; today's reply sums to 2 + 1 = 3 occupied, leaving
        // 7, day seven has 4 occupied, leaving 6, and day two has no reply, so its 404 counts as
        // none occupied; the available fields keep the default 10.
        Reply("GET", "RoomTypes/GetRoomsWithBoardTypeAndProperty", new[] { new { id = 3, roomTypeName = "DBL", defaultAvailableRooms = 10 } });
        Reply("GET", $"Hbs/GetBookingQuantity/{DateTime.Now:yyyy-MM-dd}/3", new[] { new { quantity = 2 }, new { quantity = 1 } });
        Reply("GET", $"Hbs/GetBookingQuantity/{DateTime.Now.AddDays(6):yyyy-MM-dd}/3", new[] { new { quantity = 4 } });

        var room = (await Get<IHmsDashboardService>().GetAvailableRoomsForDashboard()).Single();

        Assert.Equal("DBL", room.RoomType);
        Assert.Equal((7, 3, 10), (room.FirstDay, room.FirstDayOccupiedRooms, room.FirstDayAvailableRooms));
        Assert.Equal((10, 0, 10), (room.SecondDay, room.SecondDayOccupiedRooms, room.SecondDayAvailabledRooms));
        Assert.Equal((6, 4, 10), (room.SeventhDay, room.SeventhDayOccupiedRooms, room.SeventhDayAvailableedRooms));
    }

    [Fact]
    public async Task Recent_bookings_take_the_room_type_after_the_first_x_and_the_guests_names()
    {
        Reply("GET", "HmsDashboard/GetRecent5BookingsForDashboard", new[]
        {
            new Booking { RoomTxt = "2xDeluxe", TotalPayable = 90, CustomerNavigation = new Customer { FirstName = "Ann", Surname = "Lee" } },
            new Booking { RoomTxt = "Suite", CustomerNavigation = new Customer { FirstName = "Bob", Surname = "Ray" } },
        });

        var rows = await Get<IHmsDashboardService>().GetRecent5BookingsForDashboard();

        // The room type is the text after the first x, so 2xDeluxe gives Deluxe, and text with no
        // x is kept whole.
        Assert.Equal(["Deluxe", "Suite"], rows.Select(row => row.RoomType));
        Assert.Equal(("Ann", "Lee", 90m), (rows[0].Name, rows[0].Surname, rows[0].TotalPayable));
    }
}
