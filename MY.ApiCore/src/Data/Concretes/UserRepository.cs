/*
 * Finds a user by Code and Password for login and returns null when none matches. It reads the
 * User set directly, so neither the tenant filter nor the soft-delete filter applies.
 */
#nullable disable
using System.Linq;
using Microsoft.EntityFrameworkCore;
using System.Threading.Tasks;
using MY.ApiCore.Models;
using MY.ApiCore.Data.Repositories;
using Microsoft.Extensions.Logging;

namespace MY.ApiCore.Data.Concretes
{
    public class UserRepository : TenantRepository<User>,IUserRepository
    {

        public UserRepository(Context context, ILogger<UserRepository> logger) : base(context, logger)
        {
        }

        public User Login(string userName, string password)
        {
            // Unlike LoginAsync, this does not load Role.
            return _context.Set<User>().FirstOrDefault(m => m.Code == userName && m.Password == password);
        }

        public async Task<User> LoginAsync(string userName, string password)
        {
            return await _context.Set<User>().Include(m=>m.Role).FirstOrDefaultAsync(m => m.Code == userName && m.Password == password);
        }
    }
}
