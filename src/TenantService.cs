/*
 * Wraps the tenant routes of a remote API behind ITenantService, handing every call to one of four
 * injected IApiClientService instances, each typed to the model its routes carry. Tenant CRUD goes
 * through one client, while reviews, the Hbs property details and review posting each have their
 * own. GetTenantForHbs differs from the rest: it returns nothing and instead copies the fetched
 * details into HbsProperty, so a caller must await it and then read HbsProperty.
 */
using CM.Domain;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace CM.ApiClient
{
    public class TenantService : ITenantService
    {
        private readonly IApiClientService<Tenant> _clientService;
        private readonly IApiClientService<HbsPropertyDetails> _hbsPropertyDetailsService;
        private readonly IApiClientService<Reviews> _reviewsService;
        private readonly IApiClientService<HbsReview> _hbsReviewService;

        public TenantService(IApiClientService<Tenant> clientService, IApiClientService<HbsPropertyDetails> hbsPropertyDetailsService, IApiClientService<Reviews> reviewsService, IApiClientService<HbsReview> hbsReviewService)
        {
            _clientService = clientService;
            _hbsPropertyDetailsService = hbsPropertyDetailsService;
            _reviewsService = reviewsService;
            _hbsReviewService = hbsReviewService;
        }

        /// <summary>
        /// Calls that take an id pass "Tenants/" with the id as a separate argument, while GetAll
        /// and Post pass "Tenants" alone. The bool is whatever the client reports.
        /// </summary>
        public async Task<bool> Delete(int? id)
        {
            return await _clientService.Delete("Tenants/", id);
        }

        public async Task<Tenant> Get(int? id)
        {
            return await _clientService.Get("Tenants/", id);
        }

        public async Task<IEnumerable<Tenant>> GetAll()
        {
            return await _clientService.GetAll("Tenants");
        }

        public async Task<Tenant> Post(Tenant model)
        {
            return await _clientService.PostData("Tenants", model);
        }

        public async Task<bool> Put(Tenant model, int? id)
        {
            return await _clientService.Put("Tenants/", model, id);
        }

        /// <summary>
        /// Reviews come from an Hbs route through the Reviews client, not the tenant client, so
        /// this yields Reviews models rather than Tenant ones.
        /// </summary>
        public async Task<IEnumerable<Reviews>> GetReviews()
        {
            return await _reviewsService.GetAll("Hbs/GetReviews");
        }

        public async Task GetTenantForHbs()
        {
            // Uses the path-only Get, so no id is sent.
            var Hbs = await _hbsPropertyDetailsService.Get("Hbs/GetTenantForHbs");
            // When the call yields null, HbsProperty keeps whatever values it already held, so
            // data from an earlier call can remain and the caller gets no error.
            if (Hbs != null)
            {
                HbsProperty.Id = Hbs.Id;
                HbsProperty.Name = Hbs.Name;
                HbsProperty.Address = Hbs.Address;
                HbsProperty.City = Hbs.City;
                HbsProperty.CountryId = Hbs.CountryId;
                HbsProperty.Phone = Hbs.Phone;
                HbsProperty.Email = Hbs.Email;
                HbsProperty.Logo = Hbs.Logo;
                HbsProperty.Subscription = Hbs.Subscription;
                HbsProperty.IsDeleted = Hbs.IsDeleted;
                HbsProperty.CountryName = Hbs.CountryName;
                HbsProperty.CountryCode = Hbs.CountryCode;
                HbsProperty.CountryShortName = Hbs.CountryShortName;
                // ToList builds a new list, so later changes to the fetched object's collection do
                // not change HbsProperty.Property.
                HbsProperty.Property = Hbs.Property.ToList();
                HbsProperty.AboutUs = Hbs.AboutUs;
                HbsProperty.TAndC = Hbs.TAndC;
                HbsProperty.DoNotShowRoomPrices = Hbs.DoNotShowRoomPrices;
                HbsProperty.DefaultCurrency = Hbs.DefaultCurrency;
                HbsProperty.DefaultCountry = Hbs.DefaultCountry;
                HbsProperty.DefaultLanguage = Hbs.DefaultLanguage;
                HbsProperty.DefaultRatePlanId = Hbs.DefaultRatePlanId;
                HbsProperty.DefaultBookingStatus = Hbs.DefaultBookingStatus;
                HbsProperty.DefaultBoard = Hbs.DefaultBoard;
                HbsProperty.DefaultCurrencyName = Hbs.DefaultCurrencyName;
                HbsProperty.DoNotShowEstimatedPrice = Hbs.DoNotShowEstimatedPrice;
                return;
            }
        }

        /// <summary>
        /// Goes through the HbsReview client and returns the model that PostData gives back.
        /// </summary>
        public async Task<HbsReview> PostReviews(HbsReview model)
        {
            return await _hbsReviewService.PostData("Hbs/PostReview", model);
        }
    }
}
