/*
 * Declares asynchronous user operations, including lookup by email. Post returns the User, while
 * Put and Delete return a bool.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface IUserService
    {
        Task<User> Get(int? id);
        Task<User> GetUserByMail(string email);
        Task<IEnumerable<User>> GetAll();
        Task<User> Post(User model);
        Task<bool> Put(User model, int? id);
        Task<bool> Delete(int? id);
    }
}
