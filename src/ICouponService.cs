using CM.Domain;

namespace CM.ApiClient
{
    /// <summary>
    /// Client contract for coupons.
    /// </summary>
    public interface ICouponService
    {
        Task<Coupon> Get(int? id);
        Task<IEnumerable<Coupon>> GetAll();
        Task<bool> Post(Coupon model);
        Task<bool> Put(Coupon model, int? id);
        Task<bool> Delete(int? id);
    }
}
