/*
 * Base for EF Core repositories: it holds the shared Context, supplies the soft-delete filter
 * every query passes through, and saves pending changes, rethrowing any save failure as an
 * Exception whose InnerException is the original error.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using MY.ApiCore.Data.Repositories;
using MY.ApiCore.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace MY.ApiCore.Data.Concretes.Core
{
    public abstract class RepositoryBase<TEntity> : IRepositoryBase where TEntity : BaseModel
    {

        protected readonly ILogger<RepositoryBase<TEntity>> _logger;
        protected readonly Context _context;

        public RepositoryBase(Context context, ILogger<RepositoryBase<TEntity>> logger)
        {
            _logger = logger;
            _context = context;
        }

        /// <summary>
        /// The optional filter is applied first, then rows with IsDeleted set are dropped, so a
        /// query built here never returns a soft-deleted row; AsSingleQuery makes EF load any
        /// Include paths in one SQL statement.
        /// </summary>
        protected IQueryable<TEntity> MainFilter(IQueryable<TEntity> source, Expression<Func<TEntity, bool>> filter = null)
        {
            if (filter != null)
            {
                source = source.Where(filter);
            }
            return source.Where(m => !m.IsDeleted).AsSingleQuery();
        }

        protected Exception ProcessException(Exception ex, string message)
        {
            return new Exception(message, ex);
        }

        /// <summary>
        /// DbUpdateException is caught before the general case only to give it its own message, and
        /// both are rethrown wrapped. The return value is the number of state entries SaveChanges
        /// wrote.
        /// </summary>
        public int Commit()
        {
            try
            {
                return _context.SaveChanges();
            }
            catch (DbUpdateException ex)
            {
                throw ProcessException(ex, "Commit failed on DbUpdate");
            }
            catch (Exception ex)
            {
                throw ProcessException(ex, "Commit failed with exception");
            }
        }

        public async Task<int> CommitAsync()
        {
            try
            {
                return await _context.SaveChangesAsync();
            }
            catch (DbUpdateException ex)
            {
                throw ProcessException(ex, "Commit failed on DbUpdate");
            }
            catch (Exception ex)
            {
                throw ProcessException(ex, "Commit failed with exception");
            }
        }
    }
}
