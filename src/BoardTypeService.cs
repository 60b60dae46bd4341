/*
 * Maps board type operations onto the BoardTypes route of the generic API client: fetching one or
 * all, creating, updating and deleting. Each method is a single awaited call with no checks of its
 * own.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public class BoardTypeService : IBoardTypeService
    {
        private readonly IApiClientService<BoardType> _clientService;
        public BoardTypeService(IApiClientService<BoardType> clientService)
        {
            _clientService = clientService;
        }

        public async Task<bool> Delete(int? id)
        {
            return await _clientService.Delete("BoardTypes/", id);
        }

        public async Task<BoardType> Get(int? id)
        {
            return await _clientService.Get("BoardTypes/", id);
        }

        public async Task<IEnumerable<BoardType>> GetAll()
        {
            return await _clientService.GetAll("BoardTypes");
        }

        public async Task<bool> Post(BoardType model)
        {
            return await _clientService.Post("BoardTypes", model);
        }

        /// <summary>
        /// The id travels separately from the model, and nothing here compares it with any id
        /// inside the model.
        /// </summary>
        public async Task<bool> Put(BoardType model, int? id)
        {
            return await _clientService.Put("BoardTypes/", model, id);
        }
    }
}
