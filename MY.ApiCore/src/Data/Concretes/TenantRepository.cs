/*
 * Generic repository for entities that carry a TenantId. Every read passes through a tenant filter
 * and the base soft-delete filter. Every write is either staged in the shared Context by a
 * ...ToContext method, or staged and then saved at once through Commit. The save-now methods only
 * chain a ...ToContext method to Commit, so callers that need several changes in one save use the
 * ...ToContext forms and then call Commit or CommitAsync themselves. Deletes are soft: they set
 * IsDeleted, which hides the row from all later reads.
 */
#nullable disable

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using DevExtreme.AspNet.Data;
using DevExtreme.AspNet.Data.ResponseModel;
using AutoMapper;
using MY.ApiCore.Data.Repositories;
using MY.ApiCore.Models;
using DevExtreme.AspNet.Mvc;
using Microsoft.EntityFrameworkCore;
using MY.ApiCore.Data.Concretes.Core;
using Microsoft.Extensions.Logging;

namespace MY.ApiCore.Data.Concretes
{
    public class TenantRepository<TEntity> : RepositoryBase<TEntity>, ITenantRepository<TEntity>
        where TEntity : TenantModel
    {

        public TenantRepository(Context context, ILogger<TenantRepository<TEntity>> logger)
            : base(context, logger)
        {
        }

        /// <summary>
        /// A tenantId of zero or less applies no tenant restriction, so the call sees rows of every
        /// tenant; a positive id such as 5 keeps only rows with TenantId 5. The call below resolves
        /// to the base overload because its second argument is an expression, and that overload
        /// adds the IsDeleted filter.
        /// </summary>
        protected IQueryable<TEntity> MainFilter(IQueryable<TEntity> source, int tenantId, Expression<Func<TEntity, bool>> filter = null)
        {

            if (tenantId > 0)
            {
                source = source.Where(m => m.TenantId == tenantId);
            };
            return MainFilter(source, filter);
        }

        public int Count(int tenantId)
        {
            IQueryable<TEntity> query = _context.Set<TEntity>().AsQueryable();
            return MainFilter(query, tenantId).Count();
        }

        public async Task<int> CountAsync(int tenantId)
        {
            IQueryable<TEntity> query = _context.Set<TEntity>().AsQueryable();
            return await MainFilter(query, tenantId).CountAsync();
        }

        /// <summary>
        /// The predicate is applied before the tenant and soft-delete filters; because all of them
        /// are Where clauses, the count is the same in any order.
        /// </summary>
        public int Count(int tenantId, Expression<Func<TEntity, bool>> predicate)
        {
            IQueryable<TEntity> query = _context.Set<TEntity>().Where(predicate);
            return MainFilter(query, tenantId).Count();
        }

        public async Task<int> CountAsync(int tenantId, Expression<Func<TEntity, bool>> predicate)
        {
            IQueryable<TEntity> query = _context.Set<TEntity>().Where(predicate);
            return await MainFilter(query, tenantId).CountAsync();
        }

        /// <summary>
        /// Stages the entity as Added without saving. The given tenantId replaces whatever TenantId
        /// the entity held, even when it is zero, and CreatedDate is stamped with local server
        /// time.
        /// </summary>
        public virtual TEntity AddToContext(int tenantId, TEntity entity)
        {
            entity.TenantId = tenantId;
            entity.CreatedDate = DateTime.Now;
            return _context.Add(entity).Entity;
        }

        public virtual async Task<TEntity> AddToContextAsync(int tenantId, TEntity entity)
        {
            entity.TenantId = tenantId;
            entity.CreatedDate = DateTime.Now;
            return (await _context.AddAsync(entity)).Entity;
        }

        /// <summary>
        /// Exceptions from Commit are already wrapped there and are wrapped once more here, so the
        /// database error sits two levels down the InnerException chain.
        /// </summary>
        public virtual TEntity Add(int tenantId, TEntity entity)
        {
            try
            {
                TEntity result = AddToContext(tenantId, entity);
                Commit();
                return result;
            }
            catch (Exception ex)
            {
                throw ProcessException(ex, "Commit failed with exception");
            }
        }

        public virtual async Task<TEntity> AddAsync(int tenantId, TEntity entity)
        {
            try
            {
                TEntity result = await AddToContextAsync(tenantId, entity);
                await CommitAsync();
                return result;
            }
            catch (Exception ex)
            {
                throw ProcessException(ex, "Commit failed with exception");
            }
        }

        /// <summary>
        /// TenantId and Id are copied from the stored target onto source before the check, so the
        /// comparison is between the stored row's tenant and the caller's, and a source that names
        /// another tenant cannot move the row. With a tenantId of 0 the check is skipped.
        /// </summary>
        public virtual TEntity UpdateFromContext(int tenantId, TEntity source, TEntity target)
        {
            source.TenantId = target.TenantId;
            source.Id = target.Id;
            if (tenantId > 0 && source.TenantId != tenantId)
            {
                throw new Exception($@"{typeof(TEntity)}({source.Id}) not found for tenant({tenantId})");
            }
            // SetValues copies source's scalar property values onto the tracked target, and the
            // change tracker marks only the values that differ as modified for the next save.
            _context.Entry(target).CurrentValues.SetValues(source);
            return target;
        }

        /// <summary>
        /// Contains no await, so it runs synchronously and returns an already completed task.
        /// </summary>
        public virtual async Task<TEntity> UpdateFromContextAsync(int tenantId, TEntity source, TEntity target)
        {
            source.TenantId = target.TenantId;
            source.Id = target.Id;
            if (tenantId > 0 && source.TenantId != tenantId)
            {
                throw new Exception($@"{typeof(TEntity)}({source.Id}) not found for tenant({tenantId})");
            }
            _context.Entry(target).CurrentValues.SetValues(source);
            return target;
        }

        /// <summary>
        /// Get throws when no row with this Id exists for the tenant or the row is soft-deleted, so
        /// target is never null here. For example, tenantId 5 with an entity whose stored row
        /// belongs to tenant 7 fails inside Get with a "Could not find" message.
        /// </summary>
        public virtual TEntity UpdateFromContext(int tenantId, TEntity entity)
        {
            TEntity target = Get(tenantId, entity.Id);
            return UpdateFromContext(tenantId, entity, target);
        }

        public virtual async Task<TEntity> UpdateFromContextAsync(int tenantId, TEntity entity)
        {
            TEntity target = await GetAsync(tenantId, entity.Id);
            return await UpdateFromContextAsync(tenantId, entity, target);
        }

        public virtual TEntity Update(int tenantId, TEntity entity)
        {
            try
            {
                TEntity result = UpdateFromContext(tenantId, entity);
                Commit();
                return result;
            }
            catch (Exception ex)
            {
                throw ProcessException(ex, "Commit failed with exception");
            }
        }

        public virtual async Task<TEntity> UpdateAsync(int tenantId, TEntity entity)
        {
            try
            {
                TEntity result = await UpdateFromContextAsync(tenantId, entity);
                await CommitAsync();
                return result;
            }
            catch (Exception ex)
            {
                throw ProcessException(ex, "Commit failed with exception");
            }
        }

        /// <summary>
        /// An Id of zero or below marks a new entity: Id 0 is added, while Id 12 is loaded and
        /// overwritten.
        /// </summary>
        public virtual TEntity AddOrUpdateToContext(int tenantId, TEntity entity)
        {
            return entity.Id <= 0 ? AddToContext(tenantId, entity) : UpdateFromContext(tenantId, entity);
        }

        public virtual async Task<TEntity> AddOrUpdateToContextAsync(int tenantId, TEntity entity)
        {
            return entity.Id <= 0 ? await AddToContextAsync(tenantId, entity) : await UpdateFromContextAsync(tenantId, entity);
        }

        public virtual TEntity AddOrUpdate(int tenantId, TEntity entity)
        {
            try
            {
                TEntity result = AddOrUpdateToContext(tenantId, entity);
                Commit();
                return result;
            }
            catch (Exception ex)
            {
                throw ProcessException(ex, "Commit failed with exception");
            }
        }

        public virtual async Task<TEntity> AddOrUpdateAsync(int tenantId, TEntity entity)
        {
            try
            {
                TEntity result = await AddOrUpdateToContextAsync(tenantId, entity);
                await CommitAsync();
                return result;
            }
            catch (Exception ex)
            {
                throw ProcessException(ex, "Commit failed with exception");
            }
        }

        /// <summary>
        /// This is a lazy iterator, so nothing is added to the Context until the result is
        /// enumerated, and enumerating it twice adds each entity again. AddRange forces it once
        /// with ToList before saving.
        /// </summary>
        public virtual IEnumerable<TEntity> AddRangeToContext(int tenantId, IEnumerable<TEntity> entities)
        {
            foreach (TEntity entity in entities)
            {
                yield return AddToContext(tenantId, entity);
            }
        }

        /// <summary>
        /// Task.WhenAll returns the results as an array in the order of the input sequence, which
        /// Select enumerates once.
        /// </summary>
        public virtual async Task<IEnumerable<TEntity>> AddRangeToContextAsync(int tenantId, IEnumerable<TEntity> entities)
        {
            return await Task.WhenAll(entities.Select(async x => await AddToContextAsync(tenantId, x)));
        }

        public virtual IEnumerable<TEntity> AddRange(int tenantId, IEnumerable<TEntity> entities)
        {
            try
            {
                IEnumerable<TEntity> results = AddRangeToContext(tenantId, entities).ToList();
                Commit();
                return results;
            }
            catch (Exception ex)
            {
                throw ProcessException(ex, "Commit failed with exception");
            }
        }

        public virtual async Task<IEnumerable<TEntity>> AddRangeAsync(int tenantId, IEnumerable<TEntity> entities)
        {
            try
            {
                IEnumerable<TEntity> result = await AddRangeToContextAsync(tenantId, entities);
                await CommitAsync();
                return result;
            }
            catch (Exception ex)
            {
                throw ProcessException(ex, "Commit failed with exception");
            }
        }

        /// <summary>
        /// Get throws for a missing or already deleted row, so the entity here is a tracked
        /// instance and the IsDeleted change is picked up by the next save. Once saved, MainFilter
        /// hides the row from every read.
        /// </summary>
        public virtual void RemoveFromContext(int tenantId, int id)
        {
            TEntity entity = Get(tenantId, id);
            if (entity != null)
            {
                entity.IsDeleted = true;
            }
            else
            {
                throw new Exception($@"{typeof(TEntity)}({id}) not found for tenant({tenantId})");
            }
        }

        public virtual async Task RemoveFromContextAsync(int tenantId, int id)
        {
            TEntity entity = await GetAsync(tenantId, id);
            if (entity != null)
            {
                entity.IsDeleted = true;
            }
            else
            {
                throw new Exception($@"{typeof(TEntity)}({id}) not found for tenant({tenantId})");
            }
        }

        /// <summary>
        /// Only entity.Id is used: the tracked instance loaded by Get is flagged, not the object
        /// passed in.
        /// </summary>
        public virtual void RemoveFromContext(int tenantId, TEntity entity)
        {
            RemoveFromContext(tenantId, entity.Id);
        }

        public virtual async Task RemoveFromContextAsync(int tenantId, TEntity entity)
        {
            await RemoveFromContextAsync(tenantId, entity.Id);
        }

        public virtual void Remove(int tenantId, int id)
        {
            try
            {
                RemoveFromContext(tenantId, id);
                Commit();
            }
            catch (Exception ex)
            {
                throw ProcessException(ex, "Commit failed with exception");
            }
        }

        public virtual async Task RemoveAsync(int tenantId, int id)
        {
            try
            {
                await RemoveFromContextAsync(tenantId, id);
                await CommitAsync();
            }
            catch (Exception ex)
            {
                throw ProcessException(ex, "Commit failed with exception");
            }
        }

        public virtual void Remove(int tenantId, TEntity entity)
        {
            try
            {
                RemoveFromContext(tenantId, entity.Id);
                Commit();
            }
            catch (Exception ex)
            {
                throw ProcessException(ex, "Commit failed with exception");
            }
        }

        /// <summary>
        /// RemoveAsync by id already saves, so the CommitAsync that follows writes only whatever
        /// other changes are pending in the Context.
        /// </summary>
        public virtual async Task RemoveAsync(int tenantId, TEntity entity)
        {
            try
            {
                await RemoveAsync(tenantId, entity.Id);
                await CommitAsync();
            }
            catch (Exception ex)
            {
                throw ProcessException(ex, "Commit failed with exception");
            }
        }

        /// <summary>
        /// Each include is an EF navigation path string applied before filtering. First throws when
        /// no row matches the Id inside the tenant and soft-delete filters, and that error is
        /// rethrown with a "Could not find" message.
        /// </summary>
        public virtual TEntity Get(int tenantId, int id, params string[] includes)
        {
            try
            {
                IQueryable<TEntity> query = _context.Set<TEntity>().AsQueryable();
                foreach (string include in includes)
                {
                    query = query.Include(include);
                }
                return MainFilter(query, tenantId).First(m => m.Id == id);
            }
            catch (Exception ex)
            {
                throw ProcessException(ex, $"Could not find {typeof(TEntity)}({id}) for tenant {tenantId}");
            }
        }

        public virtual async Task<TEntity> GetAsync(int tenantId, int id, params string[] includes)
        {
            try
            {
                IQueryable<TEntity> query = _context.Set<TEntity>().AsQueryable();
                query = includes.Aggregate(query, (current, include) => current.Include(include));
                return await MainFilter(query, tenantId).FirstAsync(m => m.Id == id);
            }
            catch (Exception ex)
            {
                throw ProcessException(ex, $"Could not find {typeof(TEntity)}({id}) for tenant {tenantId}");
            }
        }

        /// <summary>
        /// Unlike Get, FirstOrDefault returns null when nothing matches, so the catch handles only
        /// query failures. The predicate is evaluated after the tenant and soft-delete filters.
        /// </summary>
        public virtual TEntity GetSingle(int tenantId, Expression<Func<TEntity, bool>> predicate, params string[] includes)
        {
            try
            {
                IQueryable<TEntity> query = _context.Set<TEntity>().AsQueryable();
                query = includes.Aggregate(query, (current, include) => current.Include(include));
                return MainFilter(query, tenantId).FirstOrDefault(predicate: predicate);
            }
            catch (Exception ex)
            {
                throw ProcessException(ex, $"Could not find {typeof(TEntity)} for tenant {tenantId}");
            }
        }

        public virtual async Task<TEntity> GetSingleAsync(int tenantId, Expression<Func<TEntity, bool>> predicate, params string[] includes)
        {
            try
            {
                IQueryable<TEntity> query = _context.Set<TEntity>().AsQueryable();
                foreach (string include in includes)
                {
                    query = query.Include(include);
                }
                return await MainFilter(query, tenantId).FirstOrDefaultAsync(predicate: predicate);
            }
            catch (Exception ex)
            {
                throw ProcessException(ex, $"Could not find {typeof(TEntity)} for tenant {tenantId}");
            }
        }

        /// <summary>
        /// DataSourceLoader.Load applies the DevExtreme options, such as filtering, sorting, paging
        /// and grouping, to the already tenant-filtered query and runs it, returning the data in a
        /// LoadResult.
        /// </summary>
        public virtual LoadResult GetMany(int tenantId, DataSourceLoadOptions options, Expression<Func<TEntity, bool>> predicate = null, params string[] includes)
        {
            IQueryable<TEntity> query = GetAll(tenantId, predicate, includes);
            return DataSourceLoader.Load(query, options);
        }

        /// <summary>
        /// Task.Run moves the synchronous load onto a thread-pool thread, but the database work
        /// inside it still uses blocking calls.
        /// </summary>
        public virtual async Task<LoadResult> GetManyAsync(int tenantId, DataSourceLoadOptions options, Expression<Func<TEntity, bool>> predicate = null, params string[] includes)
        {
            return await Task.Run(() =>
            {
                IQueryable<TEntity> query = GetAll(tenantId, predicate, includes);
                return DataSourceLoader.Load(query, options);
            });
        }

        /// <summary>
        /// Returns a query that has not run yet: callers can add more clauses, and it executes
        /// against this Context when enumerated. The optional predicate is added after the tenant
        /// and soft-delete filters.
        /// </summary>
        public virtual IQueryable<TEntity> GetAll(int tenantId, Expression<Func<TEntity, bool>> predicate = null, params string[] includes)
        {
            IQueryable<TEntity> query = _context.Set<TEntity>().AsQueryable();
            foreach (string include in includes)
            {
                query = query.Include(include);
            }
            IQueryable<TEntity> result = MainFilter(query, tenantId);
            if (predicate != null)
            {
                result = result.Where(predicate);
            }
            return result;
        }

        /// <summary>
        /// Task.Run only builds the query; no database access happens until the returned IQueryable
        /// is enumerated.
        /// </summary>
        public virtual async Task<IQueryable<TEntity>> GetAllAsync(int tenantId, Expression<Func<TEntity, bool>> predicate = null, params string[] includes)
        {
            return await Task.Run(() =>
            {
                IQueryable<TEntity> items = GetAll(tenantId, predicate, includes);
                return items;
            });
        }
    }
}
