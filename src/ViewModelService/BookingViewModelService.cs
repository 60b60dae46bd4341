/*
 * Turns a booking form into stored bookings and applies later edits to them, through the injected
 * service clients. CreateBooking saves the customer and may open a quotation. For each room entry
 * it posts bookings, then adds mappings, stay prices, meal services and history, and stores the
 * adjusted totals with a Put. EditBooking re-prices rooms, rebuilds meals when the board changed,
 * and logs the changes. CreateBoardServices changes only the in-memory TotalPayable and VAT, so
 * each caller follows it with a Put.
 */
using CM.Domain;

namespace CM.ApiClient.ViewModelService;

public class BookingViewModelService : IBookingViewModelService
{
    /// <summary>
    /// Injected clients, assigned once in the constructor and only read in the methods below.
    /// </summary>
    private IBookingService _bookingService;
    private ICustomerService _customerService;
    private IRoomByDateService _roomByDateService;
    private IBookingRoomMappingService _bookingRoomMappingService;
    private IRoomService _roomService;
    private IStayPriceService _stayPriceService;
    private IBookingServiceService _bookingServiceService;
    private IServices _services;
    private IQuotationService _quotationService;

    public BookingViewModelService(IBookingService bookingService,ICustomerService customerService,IRoomByDateService roomByDateService,IBookingRoomMappingService bookingRoomMappingService,IRoomService roomService,IStayPriceService stayPriceService,IBookingServiceService bookingServiceService, IServices service, IQuotationService quotationService)
    {
        _bookingService = bookingService;
        _customerService = customerService;
        _roomByDateService = roomByDateService;
        _bookingRoomMappingService = bookingRoomMappingService;
        _roomService = roomService;
        _stayPriceService = stayPriceService;
        _bookingServiceService = bookingServiceService;
        _services = service;
        _quotationService = quotationService;
    }
    /// <summary>
    /// Needs NewCustomer, NewBooking and NewBooking.RoomTxt to be non-null. The one NewBooking
    /// object is changed and posted again for every room, so values such as TotalDiscount carry
    /// from one booking to the next. Returns true whenever the method runs to the end.
    /// </summary>
    public async Task<bool> CreateBooking(BookingViewModel bookingViewModel,string userName,int? userId,int? tenantId,int? propertyId,string checkOutTime,decimal currentVatPercent)
    {
        var customer = bookingViewModel.NewCustomer;
        customer.CreatedDate=DateTime.Now;customer.CreatedBy=userId;customer.TenantId=tenantId;
        int customerId=0;
        // A missing or non-positive customer id means a new customer, whose id comes from the
        // posted record. Otherwise the form's customer data overwrites the stored customer with
        // that id.
        if (bookingViewModel.NewBooking.Customer == null || bookingViewModel.NewBooking.Customer <= 0)
        {
            customerId = (await _customerService.Post(customer)).Id;
        }
        else
        {
            customer.Id = bookingViewModel.NewBooking.Customer.Value;
            await _customerService.Put(customer, bookingViewModel.NewBooking.Customer);
            customerId = bookingViewModel.NewBooking.Customer.Value;
        }
        
        int quotationId = 0;

        // The quotation is always built but only posted here and updated at the end for booking
        // type 4. For any other type, quotationId stays 0 and is stored on every booking.
        Quotation quotation = new Quotation
        {
            CustomerId = customerId, Property = propertyId, TenantId = tenantId, CreatedBy = userId,
            CreatedDate = DateTime.Now, CompanyId = bookingViewModel.NewBooking.Company.GetValueOrDefault(),
            Group = bookingViewModel.NewBooking.GroupName
        };

        if (bookingViewModel.NewBooking.BookingType == 4)
        {
           quotationId = await _quotationService.Post(quotation);
        }

        List<int> bookingIds = new List<int>();

        // Each comma-separated entry holds dash-separated fields: room count, room id, guests,
        // kids and an optional rate. For example, "2-15-2-1-80" makes two bookings for room 15,
        // each with 2 guests, 1 kid and a rate of 80.
        string[] selectedRooms = bookingViewModel.NewBooking.RoomTxt.Split(',');
        // One reference number, the current local time to the millisecond, is shared by every
        // booking this call creates.
        string bookingRefNo = DateTime.Now.ToString("ddMMyyyyhhmmssfff");
        foreach (var room in selectedRooms)
        {
            // Holds this entry's rate. It is used only to log a change of total for single-entry
            // bookings.
            decimal? totalPayable = 0;
            string[] roomSplit = room.Split('-');
            string roomNo = roomSplit[1] + "_1";
            // Looks up the default amount and the per-date stay prices. The stay prices are stored
            // on every booking made from this entry.
            var priceByDate = await _roomByDateService.GetRoomPriceByDatesWithRange(bookingViewModel.NewBooking.FromDate, bookingViewModel.NewBooking.ToDate,roomNo,bookingViewModel.NewBooking.RatePlan.GetValueOrDefault());
            var rate = priceByDate.Amount;
            // A fifth field overrides the looked-up rate and must parse as a decimal.
            if (roomSplit.Length > 4)
            {
                rate = Convert.ToDecimal(roomSplit[4]);
            }
            totalPayable += rate;
            int totalRooms = Convert.ToInt32(roomSplit[0]);
            // Makes one booking per counted room. A count of 0 makes none and skips all the writes
            // below for this entry.
            for (int i = 0; i < totalRooms; i++)
            {
                bookingViewModel.NewBooking.CreatedDate = DateTime.Now;
                bookingViewModel.NewBooking.CreatedBy = userId;
                bookingViewModel.NewBooking.Property = propertyId;
                bookingViewModel.NewBooking.IsRead = false;
                bookingViewModel.NewBooking.ExitHour = checkOutTime;
                bookingViewModel.NewBooking.TenantId = tenantId;
                bookingViewModel.NewBooking.RoomId = Convert.ToInt32(roomSplit[1]);
                bookingViewModel.NewBooking.Customer = customerId;
                bookingViewModel.NewBooking.BookingRefNo = bookingRefNo;
            bookingViewModel.NewBooking.Guests = Convert.ToInt32(roomSplit[2]);
            bookingViewModel.NewBooking.Kids = Convert.ToInt32(roomSplit[3]);
            bookingViewModel.NewBooking.QuotationId = quotationId;

            // With several entries or rooms, each booking is charged the entry's rate and starts
            // unpaid. A single booking keeps the TotalPayable and TotalPaid typed into the form.
            if (selectedRooms.Length > 1 || totalRooms > 1)
                {
                    bookingViewModel.NewBooking.TotalPayable = rate;
                    bookingViewModel.NewBooking.TotalPaid = 0;
                }

                // Takes the VAT out of a VAT-inclusive total. For example, 120 at 20% gives 120 -
                // 120/1.2 = 20. CreateBoardServices later recomputes it after the discount.
                bookingViewModel.NewBooking.VAT = bookingViewModel.NewBooking.TotalPayable - (bookingViewModel.NewBooking.TotalPayable / (1 + (currentVatPercent / 100)));

                // Spreads one overall discount across bookings. With a TotalDiscount of 150 and a
                // payable of 100, this booking gets 100 and 50 is left for the next one, which
                // takes the remainder and leaves nothing for the bookings after it.
                if (bookingViewModel.NewBooking.TotalDiscount > bookingViewModel.NewBooking.TotalPayable)
                {
                    bookingViewModel.NewBooking.Discount = bookingViewModel.NewBooking.TotalPayable;
                    bookingViewModel.NewBooking.TotalDiscount -= bookingViewModel.NewBooking.TotalPayable;
                }
                else
                {
                    bookingViewModel.NewBooking.Discount = bookingViewModel.NewBooking.TotalDiscount;
                    bookingViewModel.NewBooking.TotalDiscount -= bookingViewModel.NewBooking.Discount;
                }
                
                // Later steps use the returned booking, which carries the new Id, not NewBooking.
                var booking=await _bookingService.Post(bookingViewModel.NewBooking);
               
                bookingIds.Add(booking.Id);
                // One mapping per booking, always with quantity 1 and the entry's rate as its
                // amount.
                await _bookingRoomMappingService.Post(new BookingRoomMapping
                    {
                        BookingId = booking.Id, RoomId = Convert.ToInt32(roomSplit[1]), Quantity = 1, Rate = 0,Amount = rate
                    }
                );
                await _stayPriceService.Post(priceByDate.StayPrices, booking.Id);
                await AddBookingHistory(booking.Id, $"Booking created by {userName} for {booking.TotalPayable}", propertyId, tenantId);

                #region Breakfast Add
                // Subtracts the discount, adds the meal totals and resets VAT on the returned
                // booking in memory only. The Put below stores these changes, and AddEcoTax later
                // reloads them.
                await CreateBoardServices(userName, userId, tenantId, propertyId, currentVatPercent, booking);
                #endregion

                if (booking.TotalPaid > 0)
                {
                    await AddBookingHistory(booking.Id, $"Payment of {booking.TotalPaid} recorded by {userName}", propertyId, tenantId);
                }

                // Runs only for a single entry. For example, a rate of 100 with 40 of breakfast
                // added logs a change from 100 to 140.
                if (selectedRooms.Length < 2)
                {
                    if (booking.TotalPayable != totalPayable)
                    {
                        await AddBookingHistory(booking.Id, $"Total payable changed From {totalPayable} To {booking.TotalPayable} by {userName}", propertyId, tenantId);
                    }
                }
                
                // Rebuilds RoomTxt from the stored mappings, each written as "quantity x shortName
                // " with a trailing space.
                var bookingRoom = await _bookingService.GetBookingRoomMapping(booking.Id);
                booking.RoomTxt = "";
                foreach (VwBookingRoomMapping roomMap in bookingRoom)
                {
                    booking.RoomTxt = booking.RoomTxt + roomMap.Quantity + " x " + roomMap.ShortName + " ";
                }
                booking.IsRoomBeingUpdated = true;
                await _bookingService.Put(booking, booking.Id);
                // Type 2 logs a check-in and type 3 a check-out. The same checks are made after an
                // edit.
                if (booking.BookingType == 2)
                {
                    await AddBookingHistory(booking.Id, $"Guest Checked In by {userName}", propertyId, tenantId);
                }
                else if (booking.BookingType == 3)
                {
                    await AddBookingHistory(booking.Id, $"Guest Checked Out by {userName}", propertyId, tenantId);
                }
                // Charges 0.5 per guest per night, with kids not counted, capped at 5 per guest.
                // For example, 3 nights with 2 guests gives 3, and 12 nights gives 12, capped to
                // 10. FromDate, ToDate and Guests must be non-null.
                if (bookingViewModel.AddEcoTax)
                {
                    int days = (booking.ToDate.Value - booking.FromDate.Value).Days;
                    int person = booking.Guests.Value;
                    double amt = days * person * 0.5;
                    decimal totalAmt = Convert.ToDecimal(amt > (person * 5) ? (person * 5) : amt);
                    await AddEcoTax(booking.Id, booking.FromDate, 0,0.5m, person, days, totalAmt, 0, currentVatPercent, userName);
                }
            }
        }

        // After all bookings exist, the quotation is stored again with their ids.
        if (bookingViewModel.NewBooking.BookingType == 4)
        {
            quotation.Id = quotationId;
            quotation.BookingId = bookingIds.ToArray();
            quotation.ModifiedBy = userId;
            await _quotationService.Put(quotation,quotationId);
        }
        
        return true;
        
    }

    /// <summary>
    /// Board 3 adds service 17, board 5 adds 17 and 97, and board 4 adds 17, 97 and 103. Existing
    /// rows of each service are deleted first, so re-running does not duplicate them. Any other
    /// board removes all three, and boards 3 and 5 remove the meals they do not have. Guests and
    /// Kids must be non-null.
    /// </summary>
    private async Task CreateBoardServices(string userName, int? userId, int? tenantId, int? propertyId, decimal currentVatPercent, Booking booking)
    {
        // Meal totals and their VAT, at each service's own VAT percent, are summed here and added
        // after the room VAT is recomputed.
        decimal grandServiceTotal = 0, grandServiceVatTotal = 0;
        if (booking.Board == 3 || booking.Board == 4 || booking.Board == 5)
        {
            if (booking.Id > 0)
            {
                await _bookingServiceService.DeleteBookingServiceByBookingId(booking.Id, 17);
            }
            // Guests and kids both count toward meals.
            int count = booking.Guests.Value + booking.Kids.Value;
            var (serviceTotal, serviceVat) = await AddBookingService(booking.Id, booking.FromDate.Value, booking.ToDate.Value, count, 17, userId);
            grandServiceTotal += serviceTotal;
            grandServiceVatTotal += serviceVat;
            await AddBookingHistory(booking.Id, $"{count} Breakfast added by {userName}", propertyId, tenantId);
        }
        if (booking.Board == 4 || booking.Board == 5)
        {
            if (booking.Id > 0)
            {
                await _bookingServiceService.DeleteBookingServiceByBookingId(booking.Id, 97);
            }
            int count = booking.Guests.Value + booking.Kids.Value;
            var (serviceTotal, serviceVat) = await AddBookingService(booking.Id, booking.FromDate.Value, booking.ToDate.Value, count, 97,userId);
            grandServiceTotal += serviceTotal;
            grandServiceVatTotal += serviceVat;
            await AddBookingHistory(booking.Id, $"{count} Dinner added by {userName}", propertyId, tenantId);
        }

        if (booking.Board == 4) //Full Board
        {
            if (booking.Id > 0)
            {
                await _bookingServiceService.DeleteBookingServiceByBookingId(booking.Id, 103);
            }
            int count = booking.Guests.Value + booking.Kids.Value;
            var (serviceTotal, serviceVat) = await AddBookingService(booking.Id, booking.FromDate.Value, booking.ToDate.Value, count, 103,userId);
            grandServiceTotal += serviceTotal;
            grandServiceVatTotal += serviceVat;
            await AddBookingHistory(booking.Id, $"{count} Lunch added by {userName}", propertyId, tenantId);
        }
        if (booking.Id > 0 && booking.Board != 3 && booking.Board != 5 && booking.Board != 4)
        {
            await _bookingServiceService.DeleteBookingServiceByBookingId(booking.Id, 17);
            await _bookingServiceService.DeleteBookingServiceByBookingId(booking.Id, 97);
            await _bookingServiceService.DeleteBookingServiceByBookingId(booking.Id, 103);
        }
        if (booking.Id > 0 && booking.Board == 3)
        {
            await _bookingServiceService.DeleteBookingServiceByBookingId(booking.Id, 97);
        }
        if (booking.Id > 0 && (booking.Board == 3 || booking.Board == 5))
        {
            await _bookingServiceService.DeleteBookingServiceByBookingId(booking.Id, 103);
        }
        // The order matters. The discount comes off first, VAT is then taken from the discounted
        // room part, and the meal totals and meal VAT are added on top. For example, 200 less 20
        // gives 180 with VAT 30 at 20%. Adding 40 of meals at 10% gives 220 with VAT of about
        // 33.64.
        booking.TotalPayable = booking.TotalPayable - booking.Discount;
       
        booking.VAT = booking.TotalPayable - (booking.TotalPayable/(1+(currentVatPercent/100)));

        booking.TotalPayable += grandServiceTotal;
        booking.VAT += grandServiceVatTotal;
    } 
    
    /// <summary>
    /// Updates the customer and the room mappings and rebuilds meals if the board changed. It then
    /// saves the booking and writes history entries. Its before-edit fields (BoardBeforeEdit,
    /// FromDateBeforeEdit, ToDateBeforeEdit) must hold the values from before the edit.
    /// </summary>
    public async Task EditBooking(BookingViewModel bookingViewModel,string userName,int? userId,string checkOutTime,decimal currentVatPercent)
    {
        var customer = bookingViewModel.NewCustomer;
        // If the email is unchanged, the customer is updated in place. Otherwise a new customer is
        // created with Id reset to 0, and the booking is linked to it further down.
        if (bookingViewModel.CustEmail == bookingViewModel.NewCustomer.Email)
        {
            customer.ModifiedDate=DateTime.Now;customer.ModifiedBy=userId;
            await _customerService.Put(customer,customer.Id);
        }
        else
        {
            customer.CreatedDate=DateTime.Now;customer.Id=0;
            var cust=await _customerService.Post(customer);customer.Id=cust.Id;
        }
        var booking = bookingViewModel.NewBooking;
        booking.PaymentMethod = bookingViewModel.PaymentMethodId;
        // Each mapping is re-priced for the current dates and moved to booking.RoomId. oldRoomId
        // ends as the last mapping's room, or 0 if there are none.
        var roomMappings = await _bookingService.GetBookingRoomMappingByBookingId(booking.Id);
        booking.RoomTxt = "";
        int oldRoomId = 0;
        foreach (var item in roomMappings)
        {
            oldRoomId = item.RoomId.GetValueOrDefault();
            string roomNoWithPrice=((booking.RoomId)+"_1");
            var amt=await _roomByDateService.GetRoomPriceByBookingIdWithRange(booking.FromDate, booking.ToDate, roomNoWithPrice, booking.Id);
            item.Amount = amt;item.RoomId = booking.RoomId;await _bookingRoomMappingService.Put(item, item.Id);
        }
        
        if (booking.BoardBeforeEdit != booking.Board)
        {
            // The stored total has the discount taken off and the old meals added. Both are undone
            // first, as the rebuild takes the discount off again and adds the new meals.
            booking.TotalPayable += booking.Discount - (await _bookingServiceService.GetAll()).Where(x => x.BookingId == booking.Id && x.ServiceId is 17 or 97 or 103).Sum(x => x.TotalAmount);
            await CreateBoardServices(userName, userId, booking.TenantId, booking.Property, currentVatPercent, booking);
        }
        var bookingRoom = await _bookingService.GetBookingRoomMapping(booking.Id);
        booking.RoomTxt = "";
        foreach (VwBookingRoomMapping roomMap in bookingRoom)
        {
            booking.RoomTxt = booking.RoomTxt + roomMap.Quantity + " x " + roomMap.ShortName + " ";
        }
        // On a room change during a check-in (type 2), the old room's status is set to 2. If
        // oldRoomId is 0, oldRoom may come back null, and the history names no old room.
        if (booking.RoomId != oldRoomId)
        {
            var oldRoom = await _roomService.Get(oldRoomId);
            var newRoom = await _roomService.Get(booking.RoomId);
            if (booking.BookingType == 2)
            {
                await _roomService.UpdateRoomStatus(new ReportModel { RoomId = oldRoomId, RoomStatusId = 2 });
            }
            await AddBookingHistory(booking.Id, $"Room changed by {userName} from {oldRoom?.Name} to {newRoom?.Name}",
                booking.Property.GetValueOrDefault(), booking.TenantId.GetValueOrDefault());
        }
        // These fields are set before the Put so they are saved with the edit.
        booking.IsRead = false;
        booking.Customer = customer.Id;
        booking.ModifiedDate = DateTime.Now;booking.ModifiedBy=userId;
        booking.ExitHour = checkOutTime;
        await _bookingService.Put(booking,booking.Id);

        if (booking.BookingType==2)
        {
            await AddBookingHistory(booking.Id, $"Guest Checked In by {userName}",
                booking.Property.GetValueOrDefault(), booking.TenantId.GetValueOrDefault());
        }
        else if (booking.BookingType==3)
        {
            await AddBookingHistory(booking.Id, $"Guest Checked Out by {userName}",
                booking.Property.GetValueOrDefault(), booking.TenantId.GetValueOrDefault());
        }
        // Logs the booking's whole current TotalPaid on every edit where it is non-zero. A
        // negative value is logged as a refund with its minus sign.
        if (booking.TotalPaid > 0)
        {
            await AddBookingHistory(booking.Id, $"Payment of {booking.TotalPaid} recorded by {userName}",
                booking.Property.GetValueOrDefault(), booking.TenantId.GetValueOrDefault());
        }
        else if (booking.TotalPaid < 0)
        {
            await AddBookingHistory(booking.Id, $"Refund of {booking.TotalPaid} issued by {userName}",
                booking.Property.GetValueOrDefault(), booking.TenantId.GetValueOrDefault());
        }
        if (booking?.FromDate != null && booking.ToDate!=null)
        {
            // Dates are compared as "yyyy-MM-dd" strings, so the before-edit values must use that
            // format to match. When a change is found, both must be non-null for Replace.
            if (booking.FromDate.Value.ToString("yyyy-MM-dd") != booking.FromDateBeforeEdit || booking.ToDate.Value.ToString("yyyy-MM-dd") != booking.ToDateBeforeEdit)
            {
                await AddBookingHistory(booking.Id, $"Booking dates changed From {(booking.FromDateBeforeEdit.Replace("-", "/"))}-{(booking.ToDateBeforeEdit.Replace("-", "/"))} To {(booking.FromDate.Value.ToString("yyyy/MM/dd"))}-{(booking.ToDate.Value.ToString("yyyy/MM/dd"))} by {userName}",booking.Property.GetValueOrDefault(), booking.TenantId.GetValueOrDefault());
            }
        }
    }
    
    /// <summary>
    /// Writes one history row stamped with local time. The callers in this class discard the
    /// returned result.
    /// </summary>
    private async Task<bool> AddBookingHistory(int bookingId, string action,int? propertyId,int? tenantId)
    {
        BookingHistory bookingHistory = new BookingHistory
        {
            BookingId=bookingId,
            ActionDesc = action,
            ActionDateTime = DateTime.Now,
            PropertyId=propertyId,
            TenantId=tenantId
        };
        return await _bookingService.PostHistory(bookingHistory);
    }
    
    /// <summary>
    /// Posts one row per night from billDate up to but not including toDate, using the service's
    /// rate and VAT percent. For example, rate 10, quantity 3, 2 nights and 10% VAT give rows of 30
    /// each and return (60, about 5.45). Zero or negative nights give (0, 0).
    /// </summary>
    private async Task<(decimal combinedGrandTotal, decimal combinedGrandVat)> AddBookingService(int bookingId, DateTime billDate, DateTime toDate, int quantity, int serviceId, int? userId)
    {
        decimal totalServiceCharge = 0, totalVatCharge = 0;
        // Days drops any part of a day.
        int noOfDays = (toDate - billDate).Days;
        var breakfastService = await _services.Get(serviceId);
        for (int i = 0; i < noOfDays; i++)
        {
            var amt = breakfastService.Rate * quantity;
            var vatAmt=amt-(amt/(1+(breakfastService.VATPercent/100)));
            var bService = new CM.Domain.BookingService
            {
                BookingId = bookingId,
                BillDate = billDate.AddDays(i),
                ServiceId = serviceId,
                PaymentMethodId = 0,
                Rate = breakfastService.Rate,
                Quantity = quantity,
                TotalAmount = amt,
                CreatedDate = DateTime.Now,
                VATPercent = breakfastService.VATPercent,
                VAT = vatAmt,
                CreatedBy = userId
            };
            await _bookingServiceService.Post(bService);
            totalServiceCharge += bService.TotalAmount;
            totalVatCharge += bService.VAT;
        }

        return (totalServiceCharge, totalVatCharge);
    }
    
    /// <summary>
    /// The first call for a booking creates its eco tax record. Later calls add a mapping, increase
    /// its total and overwrite its bill date, payment method and paid amount. Either way, the
    /// booking is reloaded, its payable raised by the eco tax, saved and logged.
    /// </summary>
    private async Task<bool> AddEcoTax(int? bookingId, DateTime? billDate, int? paymentMethodId, decimal? price,
        int? noOfPerson, int? noOfNights,
        decimal? totalAmount, decimal? totalPaid,decimal currentVatPercent,string userName)
    {
        var ecoTax = await _bookingServiceService.GetEcoTaxByBookingId(bookingId);
        if (ecoTax == null)
        {
            var ecoTaxAdd =  new EcoTax
                    {
                        BookingId = bookingId.GetValueOrDefault(),
                        BillDate = billDate ?? DateTime.Now,
                        TotalPayable = totalAmount.GetValueOrDefault(),
                        PaymentMethodId = paymentMethodId.GetValueOrDefault(),
                        TotalPaid = totalPaid.GetValueOrDefault()
                    }
                ;
            var ecoT= await _bookingServiceService.AddEcoTax(ecoTaxAdd);
            
            EcoTaxMapping ecoTaxMapping = new EcoTaxMapping
            {
                EcoTaxId = ecoT.Id, NoOfNights = noOfNights.GetValueOrDefault(),
                NoOfPerson = noOfPerson.GetValueOrDefault(), Price = price.GetValueOrDefault(),
                TotalAmount = totalAmount.GetValueOrDefault(),
            };
            
            await _bookingServiceService.AddEcoTaxMapping(ecoTaxMapping);
        }
        else
        {   EcoTaxMapping ecoTaxMapping = new EcoTaxMapping
        {
            EcoTaxId = ecoTax.Id, NoOfNights = noOfNights.GetValueOrDefault(),
            NoOfPerson = noOfPerson.GetValueOrDefault(), Price = price.GetValueOrDefault(),
            TotalAmount = totalAmount.GetValueOrDefault(),
        };
            await _bookingServiceService.AddEcoTaxMapping(ecoTaxMapping);
            ecoTax.TotalPayable += totalAmount.GetValueOrDefault();
            ecoTax.BillDate = billDate ?? DateTime.Now;
            ecoTax.PaymentMethodId = paymentMethodId.GetValueOrDefault();
            ecoTax.TotalPaid = totalPaid.GetValueOrDefault();
            await _bookingServiceService.UpdateEcoTax(ecoTax, ecoTax.Id);
        }
        // Reloads the stored booking, so it includes the meal totals saved by the Put in
        // CreateBooking.
        var bookEcoTax = await _bookingService.GetBookingForEdit(bookingId);
        
        bookEcoTax.IsRoomBeingUpdated = true;
        // The stored VAT, with the meals' VAT at their own percent, is kept; only a booking with
        // none gets it from the total before the eco tax is added. The eco tax carries no VAT.
        bookEcoTax.VAT ??= bookEcoTax.TotalPayable - (bookEcoTax.TotalPayable/(1+(currentVatPercent/100)));
        // The eco tax amount is added to the payable after the VAT step, so no VAT is taken from
        // it.
        bookEcoTax.TotalPayable = bookEcoTax.TotalPayable + totalAmount.GetValueOrDefault();
        
        await _bookingService.Put(bookEcoTax, bookingId);
        await AddBookingHistory(bookingId.GetValueOrDefault(), $"EcoTax of {totalAmount.GetValueOrDefault()} recorded by {userName}",
            bookEcoTax.Property, bookEcoTax.TenantId);
        return true;
    }
}
