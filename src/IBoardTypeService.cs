/*
 * Declares asynchronous fetch, list, create, update and delete calls for BoardType records.
 */
using CM.Domain;

namespace CM.ApiClient;
public interface IBoardTypeService
{
    Task<BoardType> Get(int? id);
    Task<IEnumerable<BoardType>> GetAll();
    Task<bool> Post(BoardType model);
    Task<bool> Put(BoardType model, int? id);
    Task<bool> Delete(int? id);
}
