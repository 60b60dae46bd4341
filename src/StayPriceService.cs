/*
 * Client for StayPrice records under the StayPrice route. Unlike the single-record Get of most
 * clients here, Get by id returns a sequence, and creation posts a whole list of prices for one
 * booking through a second client typed to List<StayPrice>.
 */
using CM.Domain;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CM.ApiClient
{
    public class StayPriceService : IStayPriceService
    {
        private readonly IApiClientService<StayPrice> _clientService;
        private readonly IApiClientService<List<StayPrice>> _stayPriceListService;
        public StayPriceService(IApiClientService<StayPrice> clientService, IApiClientService<List<StayPrice>> stayPriceListService)
        {
            _clientService = clientService;
            _stayPriceListService = stayPriceListService;
        }
        public async Task<bool> Delete(int? id)
        {
            return await _clientService.Delete("StayPrice/", id);
        }
        public async Task<IEnumerable<StayPrice>> Get(int? id)
        {
            return await _clientService.GetEnumerable("StayPrice/", id);
        }
        public async Task<IEnumerable<StayPrice>> GetAll()
        {
            return await _clientService.GetAll("StayPrice");
        }
        public async Task<bool> Post(List<StayPrice> model, int bookingId)
        {
            // The booking id is appended to the PostStayPrice path and the list goes with it, so
            // all prices for that booking travel in one call.
            return await _stayPriceListService.Post("StayPrice/PostStayPrice/" + bookingId, model);
        }
        public async Task<bool> Put(StayPrice model, int? id)
        {
            return await _clientService.Put("StayPrice/", model, id);
        }
    }
}
