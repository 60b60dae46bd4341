/*
 * Exercises one or two calls on each of many smaller client services and checks the route and body
 * they sent or how they read the answer. Writes such as property and country posts land in the
 * stub's records, so a later list, put or delete sees them, while reads answer from set replies.
 * Routes with neither a reply nor a record get a 404 that the service must turn into a default.
 * One test writes the static HbsProperty profile, and another switches the current culture and
 * restores it afterwards.
 */
using System.Globalization;

namespace CM.ApiClient.Tests;

public class JobTests(CmApiFixture api) : ApiTest(api)
{
    /// <summary>
    /// The body of the only request sent on that route; throws if the route saw none or more than
    /// one.
    /// </summary>
    private JsonNode Body(string method, string route) => Sent(method, route).Single()["body"];

    [Fact]
    public async Task J3_tenant_for_hbs_fills_the_static_profile()
    {
        // The reply's fields, including a property list of one, are copied into the static
        // HbsProperty.
        Reply("GET", "Hbs/GetTenantForHbs", new { id = 2, name = "Sea View", defaultCurrency = "EUR", doNotShowRoomPrices = true, property = new[] { new { } } });

        await Get<ITenantService>().GetTenantForHbs();

        Assert.Equal((2, "Sea View", "EUR", true, 1), (HbsProperty.Id, HbsProperty.Name, HbsProperty.DefaultCurrency, HbsProperty.DoNotShowRoomPrices, HbsProperty.Property.Count));
    }

    [Fact]
    public async Task A_missing_tenant_profile_leaves_the_static_profile_as_it_was()
    {
        // The name is set here so the check does not depend on what an earlier test left in the
        // static profile.
        HbsProperty.Name = "Kept";

        // No reply is set, so the stub's 404 must leave the profile untouched.
        await Get<ITenantService>().GetTenantForHbs();

        Assert.Equal("Kept", HbsProperty.Name);
    }

    [Fact]
    public async Task Mark_as_used_posts_only_the_code_and_the_email()
    {
        // The trailing-slash route has no numeric id, so the stub echoes the body, which the
        // service reports as true.
        Assert.True(await Get<IRegistrationCodeService>().MarkAsUsed(new RegistrationCode { Code = "C-1" }, "a@b.c"));

        Assert.Equal("{\"code\":\"C-1\",\"email\":\"a@b.c\"}", Body("POST", "RegistrationCodes/MarkAsUsed/").ToJsonString());
    }

    [Fact]
    public async Task J4_create_list_update_and_delete_a_property()
    {
        var properties = Get<IPropertyService>();

        // Each step goes through the stub's records: the post stores id 1, the PUT and DELETE of 1
        // succeed, and the second PUT gets a 404 because record 1 is gone, which the service gives
        // as false.
        Assert.NotNull(await properties.Post(new Property()));
        Assert.Single(await properties.GetAll());
        Assert.True(await properties.Put(new Property(), 1));
        Assert.True(await properties.Delete(1));
        Assert.Empty(await properties.GetAll());
        Assert.False(await properties.Put(new Property(), 1));
    }

    [Fact]
    public async Task J5_room_filter_posts_the_dates_and_persons_and_returns_the_rows()
    {
        Reply("POST", "Rooms/GetRoomByFilter", new[] { new { }, new { } });

        // Persons 2 goes into the body beside both dates as ISO date-times; the last two arguments
        // are not checked.
        var rooms = await Get<IRoomService>().GetRoomByFilter(new DateTime(2027, 1, 5), new DateTime(2027, 1, 7), 2, 8, 9);

        Assert.Equal(2, rooms.Count);
        var body = Body("POST", "Rooms/GetRoomByFilter");
        Assert.Equal(("2027-01-05T00:00:00", "2027-01-07T00:00:00", 2), ((string)body["fromdate"], (string)body["todate"], (int)body["noOfPersons"]));
    }

    [Fact]
    public async Task Room_details_for_a_null_array_post_an_empty_one()
    {
        // A null array is sent as [], and the stub's echo of it comes back as an empty list.
        Assert.Empty(await Get<IRoomService>().GetRoomDetails((int[])null));

        Assert.Equal("[]", Body("POST", "Rooms/GetAllRoomDetails/").ToJsonString());
    }

    [Fact]
    public async Task J6_price_by_dates_reads_the_price_model_for_the_rooms_and_rate_plan()
    {
        // The route joins from date, to date, rooms text and rate plan 2 with slashes, dates as
        // yyyy-MM-dd.
        Reply("GET", "RoomTypeByDates/GetRoomPriceByDatesWithRange/2027-01-05/2027-01-07/15_1/2", new { amount = 240, stayPrices = new[] { new { }, new { } } });

        var price = await Get<IRoomByDateService>().GetRoomPriceByDatesWithRange(new DateTime(2027, 1, 5), new DateTime(2027, 1, 7), "15_1", 2);

        Assert.Equal((240m, 2), (price.Amount, price.StayPrices.Count));
    }

    [Fact]
    public async Task Price_by_booking_reads_a_point_decimal_under_another_culture()
    {
        Reply("GET", "RoomTypeByDates/GetRoomPriceByBookingIdWithRange/2027-01-05/2027-01-07/15_1/7", "12.50");
        var culture = CultureInfo.CurrentCulture;
        // Under de-DE the point is a group separator, so a culture-sensitive parse of 12.50 would
        // give 1250; the assert needs the point read as a decimal point.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            Assert.Equal(12.50m, await Get<IRoomByDateService>().GetRoomPriceByBookingIdWithRange(new DateTime(2027, 1, 5), new DateTime(2027, 1, 7), "15_1", 7));
        }
        finally
        {
            // Restored in finally so a failed assert cannot leave later tests under de-DE.
            CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public async Task J14_arrival_report_posts_the_date_range_and_returns_the_rows()
    {
        Reply("POST", "Reports/GetArrivalReport", new[] { new { } });

        var rows = await Get<IReportService>().GetArrivalReport(new DateTime(2027, 1, 5), new DateTime(2027, 1, 7), 9);

        Assert.Single(rows);
        // The to date is posted as an ISO date-time at midnight.
        Assert.Equal("2027-01-07T00:00:00", (string)Body("POST", "Reports/GetArrivalReport")["todate"]);
    }

    [Fact]
    public async Task Country_wise_guests_are_sorted_by_country_name()
    {
        // The answer arrives unsorted, and the service must order it by country name.
        Reply("POST", "Reports/GenerateCountryWiseGuest", new[] { new { countryName = "Spain" }, new { countryName = "Malta" } });

        var rows = await Get<IReportService>().GenerateCountryWiseGuestReport(new DateTime(2027, 1, 5), new DateTime(2027, 1, 7));

        Assert.Equal(["Malta", "Spain"], rows.Select(row => row.CountryName));
    }

    [Fact]
    public async Task J16_attendance_is_posted_as_a_list_and_a_room_is_marked_clean()
    {
        var housekeeping = Get<IHousekeepingService>();

        Assert.True(await housekeeping.PostHousekeepingAttendance([new Housekeeping(), new Housekeeping()]));
        Assert.True(await housekeeping.MarkRoomCleanAndUnassign(15, 4, 2));
        Assert.True(await housekeeping.HandoverLostItem(5, "Keys/wallet? 100%"));

        Assert.Equal(2, Body("POST", "Housekeeping/PostHousekeepingAttendance").AsArray().Count);
        Assert.Single(Sent("POST", "Housekeeping/MarkRoomCleanAndUnassign/15/4/2"));
        // The slash in the item text reaches the stub escaped as %2F, keeping the text inside the
        // last route segment.
        Assert.Single(Sent("POST", "Housekeeping/HandoverLostItem/5/Keys%2Fwallet? 100%"));
    }

    [Fact]
    public async Task J17_book_room_returns_the_reference_and_total_payable()
    {
        // The decimal total is read from the answer's defaultPrice field.
        Reply("POST", "Hbs/BookNow", new { bookingRefNo = "R-77", defaultPrice = 310.5 });

        Assert.Equal(("R-77", 310.5m), await Get<IHbsService>().BookRoom(new BookingModelForHbs()));
    }

    [Fact]
    public async Task Booking_services_name_the_payment_method_and_the_service()
    {
        // Payment method ids 0, 1 and 2 must map to BILL, CASH and CARD, and the service name
        // comes from the nested services object.
        Reply("GET", "Hbs/GetBookingServiceByBookingId/3", new[] { 0, 1, 2 }.Select(method =>
            new { id = method, bookingId = 3, paymentMethodId = method, services = new { serviceName = "Dinner" } }));

        var rows = await Get<IHbsService>().GetBookingServiceByBookingId(3);

        Assert.Equal(["BILL", "CASH", "CARD"], rows.Select(row => row.PaymentMethod));
        Assert.All(rows, row => Assert.Equal("Dinner", row.ServiceName));
    }

    [Fact]
    public async Task J18_update_tabla_posts_the_records()
    {
        // The flag goes into the route as True, the way bool.ToString writes it.
        Assert.True(await Get<IWuBookService>().UpdateTabla([new RoomTypeByDate()], true));

        Assert.Single(Body("POST", "WuBook/UpdateTabla/True").AsArray());
    }

    [Fact]
    public async Task J19_send_email_posts_the_mail()
    {
        var mails = Get<IMailService>();

        // The second argument is the HTML and the third the subject; the body names the recipient
        // field recipentEmail.
        Assert.True(await mails.SendEmailAsync("a@b.c", "<p>Hi</p>", "Welcome", "file.pdf"));
        var mail = Body("POST", "Hbs/SendMail");
        Assert.Equal(("a@b.c", "Welcome", "<p>Hi</p>", "file.pdf"), ((string)mail["recipentEmail"], (string)mail["subject"], (string)mail["messageHtmlTxt"], (string)mail["attachment"]));
        // After a 500 reply the same send gives false.
        Reply("POST", "Hbs/SendMail", null, 500, "mail server down");
        Assert.False(await mails.SendEmailAsync("a@b.c", "<p>Hi</p>", "Welcome"));
    }

    [Fact]
    public async Task J20_daily_reminder_is_read_by_date()
    {
        Reply("GET", "DailyReminders/2027-01-05", new { });

        // The time of day is dropped; only the date forms the route.
        Assert.NotNull(await Get<IDailyReminderService>().Get(new DateTime(2027, 1, 5, 14, 30, 0)));
    }

    [Fact]
    public async Task J21_role_menu_mappings_are_posted_for_the_role()
    {
        // The role name is the last route segment, and the mappings go in the body as an array.
        Assert.True(await Get<IRolePermissionService>().PostRoleMenuMapping([new RoleMenuMapping()], "Manager"));

        Assert.Single(Body("POST", "RolePermission/PostRoleMenuMapping/Manager").AsArray());
    }

    [Fact]
    public async Task J22_create_list_and_delete_a_country()
    {
        var countries = Get<ICountryService>();

        // The first stored country gets id 1, which the delete then removes.
        Assert.True(await countries.Post(new Country()));
        Assert.Single(await countries.GetAll());
        Assert.True(await countries.Delete(1));
        Assert.Empty(await countries.GetAll());
    }

    [Fact]
    public async Task Sytar_config_post_returns_the_new_id()
    {
        // With record 4 stored, the stub gives the next post id 4 + 1 = 5, which Post returns.
        Store("SytarConfigs", new { id = 4 });

        Assert.Equal(5, await Get<ISytarConfigService>().Post(new SytarConfig()));
    }
}
