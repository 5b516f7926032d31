/*
 * Tenant User repository plus synchronous and asynchronous Login by user name and password.
 */
using DevExtreme.AspNet.Data;
using MY.ApiCore.Models;

namespace MY.ApiCore.Data.Repositories
{
    public interface IUserRepository : ITenantRepository<User>
    {
        User Login(string userName, string password);

        Task<User> LoginAsync(string userName, string password);
    }
}
