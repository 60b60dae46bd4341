/*
 * Routes quotation calls to "Quotations" endpoints through four generic clients, each typed to one
 * shape of quotation data. Writes, deletes and booking confirmation use the plain Quotation
 * client, and the grid listing uses QuotationForGrid. A single lookup uses QuotationForDetail, and
 * the by-type query uses QuotationDetails. The method the caller picks decides which client reads
 * the reply.
 */
using CM.Domain;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CM.ApiClient
{
    public class QuotationService : IQuotationService
    {
        IApiClientService<Quotation> _quotationService;
        IApiClientService<QuotationForGrid> _quotationForGridService;
        IApiClientService<QuotationDetails> _quotationDetailsService;
        IApiClientService<QuotationForDetail> _quotationForDetailService;
        public QuotationService(IApiClientService<Quotation> quotationService, IApiClientService<QuotationForGrid> quotationForGridService, 
            IApiClientService<QuotationDetails> quotationDetailsService, IApiClientService<QuotationForDetail> quotationForDetailService)
        {
            _quotationService = quotationService;
            _quotationForGridService = quotationForGridService;
            _quotationDetailsService = quotationDetailsService;
            _quotationForDetailService = quotationForDetailService;
        }
        public async Task<bool> Delete(int? id)
        {
            return await _quotationService.Delete("Quotations/", id);
        }

        /// <summary>
        /// The id is appended to the path, and a null id becomes an empty string through the
        /// null-conditional, so the route then ends at "ConfirmBooking/". The reply is read as a
        /// bool through GetBool.
        /// </summary>
        public async Task<bool> ConfirmBooking(int? id)
        {
            return await _quotationService.GetBool("Quotations/ConfirmBooking/" + id?.ToString());
        }

        public async Task<QuotationForDetail> Get(int? id)
        {
            return await _quotationForDetailService.Get("Quotations/", id);
        }

        public async Task<IEnumerable<QuotationForGrid>> GetAll()
        {
            return await _quotationForGridService.GetAll("Quotations");
        }

        /// <summary>
        /// The type is concatenated into the path, e.g. type 3 gives
        /// "Quotations/GetQuotationsByType/3". The single-argument Get is used because no separate
        /// id follows.
        /// </summary>
        public async Task<QuotationDetails> GetQuotationsByType(int type)
        {
            return await _quotationDetailsService.Get("Quotations/GetQuotationsByType/" + type.ToString());
        }

        /// <summary>
        /// Only the Id of the created quotation reaches the caller; the rest of the returned record
        /// is dropped.
        /// </summary>
        public async Task<int> Post(Quotation model)
        {
            return (await _quotationService.PostData("Quotations", model)).Id;
        }

        public async Task<bool> Put(Quotation model, int? id)
        {
            return await _quotationService.Put("Quotations/", model, id);
        }
    }
}
