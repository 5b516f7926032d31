/*
 * Save contract shared by the repositories: Commit and CommitAsync write pending changes and
 * return the SaveChanges count.
 */
using System.Threading.Tasks;

namespace MY.ApiCore.Data.Repositories
{
    public interface IRepositoryBase
    {
        int Commit();
        Task<int> CommitAsync();
    }
}
