/*
 * Maps IUserService onto the Users routes of a remote API, passing each call straight to one
 * injected IApiClientService<User> and returning its result unchanged.
 */
using CM.Domain;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CM.ApiClient
{
    public class UserService : IUserService
    {
        private readonly IApiClientService<User> _clientService;

        public UserService(IApiClientService<User> clientService)
        {
            _clientService = clientService;
        }

        public async Task<bool> Delete(int? id)
        {
            return await _clientService.Delete("Users/", id);
        }

        public async Task<User> Get(int? id)
        {
            return await _clientService.Get("Users/", id);
        }

        /// <summary>
        /// Looks a user up by email through the same Get that takes ids, with the email as the
        /// route value instead of a number.
        /// </summary>
        public async Task<User> GetUserByMail(string email)
        {
            return await _clientService.Get("Users/GetUserByMail/", email);
        }


        public async Task<IEnumerable<User>> GetAll()
        {
            return await _clientService.GetAll("Users");
        }

        public async Task<User> Post(User model)
        {
            return await _clientService.PostData("Users", model);
        }

        /// <summary>
        /// Sends both the model and the id. The bool is the client's success result.
        /// </summary>
        public async Task<bool> Put(User model, int? id)
        {
            return await _clientService.Put("Users/", model, id);
        }
    }
}
