/*
 * Declares asynchronous tenant CRUD plus reading and posting reviews.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface ITenantService
    {
        Task<Tenant> Get(int? id);
        Task<IEnumerable<Tenant>> GetAll();
        Task<Tenant> Post(Tenant model);
        Task<bool> Put(Tenant model, int? id);
        Task<bool> Delete(int? id);
        /// <summary>
        /// Returns a bare Task with no result value.
        /// </summary>
        Task GetTenantForHbs();
        Task<IEnumerable<Reviews>> GetReviews();
        Task<HbsReview> PostReviews(HbsReview model);
    }
}
