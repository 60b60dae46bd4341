/*
 * Maps create, read, update and delete for coupons onto one API client on the Coupons route. The
 * id-based calls add a trailing slash and hand the id over separately.
 */
using CM.Domain;
using System.Text.Json;

namespace CM.ApiClient;

public class CouponService : ICouponService
{
    private readonly IApiClientService<Coupon> _clientService;

    public CouponService(IApiClientService<Coupon> clientService)
    {
        _clientService = clientService;
    }

    public async Task<bool> Delete(int? id) => await _clientService.Delete("Coupons/", id);
    public async Task<Coupon> Get(int? id) => await _clientService.Get("Coupons/", id);
    public async Task<IEnumerable<Coupon>> GetAll() => await _clientService.GetAll("Coupons");
    public async Task<bool> Post(Coupon model) => await _clientService.Post("Coupons", model);
    public async Task<bool> Put(Coupon model, int? id) => await _clientService.Put("Coupons/", model, id);
}
