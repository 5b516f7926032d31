/*
 * Generic Entity Framework Core repository that reads and writes entities derived from BaseModel
 * through the shared Context, passing every read through MainFilter from the base class. Write
 * operations come in pairs. The ...ToContext variants only stage changes in the change tracker so
 * several can be batched. The plain variants stage one change, call Commit or CommitAsync, and
 * rethrow any failure through ProcessException. Updates and removals first load the tracked row by
 * Id through Get, so they fail when that row is absent or excluded by MainFilter, and removal only
 * sets IsDeleted. Reads return single entities, counts, deferred queries or DevExtreme LoadResult
 * objects.
 */
using AutoMapper;
using DevExtreme.AspNet.Data;
using DevExtreme.AspNet.Data.ResponseModel;
using DevExtreme.AspNet.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using MY.ApiCore.Data.Concretes.Core;
using MY.ApiCore.Data.Repositories;
using MY.ApiCore.Models;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Mail;
using System.Text.Json;
using System;
using System.Collections;
using System.Threading.Tasks;

namespace MY.ApiCore.Data.Concretes
{
    // use as inner repository

    public class Repository<TEntity> : RepositoryBase<TEntity>, IRepository<TEntity> where TEntity : BaseModel
    {


        public Repository(Context context, ILogger<Repository<TEntity>> logger) : base(context, logger) { }


        #region count
        public int Count()
        {
            // MainFilter is applied before counting, so rows it excludes are never counted.
            return MainFilter(_context.Set<TEntity>().AsQueryable()).Count();
        }
        public async Task<int> CountAsync()
        {
            return await MainFilter(_context.Set<TEntity>().AsQueryable()).CountAsync();
        }

        public int Count(Expression<Func<TEntity, bool>> predicate)
        {
            // The caller's predicate is applied first and MainFilter is applied on top; both
            // conditions must hold for a row to be counted.
            return MainFilter(_context.Set<TEntity>().Where(predicate)).Count();
        }
        public async Task<int> CountAsync(Expression<Func<TEntity, bool>> predicate)
        {
            return await MainFilter(_context.Set<TEntity>().Where(predicate)).CountAsync();
        }
        #endregion


        // this methos is used for bulk saving, you can overwirte new values 
        #region Add
        public virtual TEntity AddToContext(TEntity entity)
        {
            // The creation time is stamped here from local server time, overwriting any value the
            // caller set. The entity is then only tracked as Added, and nothing reaches the
            // database until a commit.
            entity.CreatedDate = DateTime.Now;
            return _context.Add<TEntity>(entity).Entity;
        }
        public virtual async Task<TEntity> AddToContextAsync(TEntity entity)
        {
            entity.CreatedDate = DateTime.Now;
            // AddAsync returns an EntityEntry, whose Entity is the same instance that was passed
            // in.
            var result = await _context.AddAsync<TEntity>(entity);
            return result.Entity;
        }

        public virtual TEntity Add(TEntity entity)
        {
            try
            {
                var result = AddToContext(entity);
                // A commit failure is caught below, but the entity stays tracked as Added in the
                // context, so a later commit on the same context would try to insert it again.
                Commit();
                return result;
            }
            catch (Exception ex)
            {
                throw ProcessException(ex, $"Commit failed with exception");
            }
        }

        public virtual async Task<TEntity> AddAsync(TEntity entity)
        {
            try
            {
                var result = await AddToContextAsync(entity);
                await CommitAsync();
                return result;
            }
            catch (Exception ex)
            {
                throw ProcessException(ex, $"Commit failed with exception");
            }
        }




        #endregion
        #region update

        // update loaded entity, used in bulk update
        public virtual TEntity UpdateFromContext(TEntity source, TEntity target)
        {
            // The key is copied onto the source first so that SetValues keeps the tracked key
            // unchanged. This also mutates the caller's object.
            source.Id = target.Id;
            // SetValues copies every matching scalar property from source onto the tracked target,
            // and only the properties that actually differ are marked Modified.
            _context.Entry(target).CurrentValues.SetValues(source);
            return target;
        }
        public virtual async Task<TEntity> UpdateFromContextAsync(TEntity source, TEntity target)
        {
            // No asynchronous work is done, so the task is already complete when it is returned.
            source.Id = target.Id;
            _context.Entry(target).CurrentValues.SetValues(source);
            return target;
        }


        // update entity when you have it, used in crud for one entity
        public virtual TEntity UpdateFromContext(TEntity entity)
        {
            // Get throws through ProcessException when no row with this Id passes MainFilter, so
            // updating an unknown or filtered-out Id fails instead of inserting.
            var target = Get(entity.Id);
            return UpdateFromContext(entity, target);
        }
        public virtual async Task<TEntity> UpdateFromContextAsync(TEntity entity)
        {
            var target = await GetAsync(entity.Id);
            return await UpdateFromContextAsync(entity, target);
        }


        public virtual TEntity Update(TEntity entity)
        {
            try
            {
                var result = UpdateFromContext(entity);
                Commit();
                return result;
            }
            catch (Exception ex)
            {
                throw ProcessException(ex, $"Commit failed with exception");
            }
        }
        public virtual async Task<TEntity> UpdateAsync(TEntity entity)
        {
            try
            {
                var result = await UpdateFromContextAsync(entity);
                await CommitAsync();
                return result;
            }
            catch (Exception ex)
            {
                throw ProcessException(ex, $"Commit failed with exception");
            }
        }

        #endregion
        #region add or update


        public virtual TEntity AddOrUpdateToContext(TEntity entity)
        {
            // Any Id above zero counts as an existing row. For example, Id 5 loads row 5 and
            // overwrites it, while Id 0 or a negative Id stages a new insert.
            return entity.Id > 0 ? UpdateFromContext(entity) : AddToContext(entity);
        }
        public virtual async Task<TEntity> AddOrUpdateToContextAsync(TEntity entity)
        {
            return entity.Id > 0 ? await UpdateFromContextAsync(entity) : await AddToContextAsync(entity);
        }

        public virtual TEntity AddOrUpdate(TEntity entity)
        {
            try
            {
                var result = AddOrUpdateToContext(entity);
                Commit();
                return result;
            }
            catch (Exception ex)
            {
                throw ProcessException(ex, $"Commit failed with exception");
            }
        }
        public virtual async Task<TEntity> AddOrUpdateAsync(TEntity entity)
        {
            try
            {
                var result = await AddOrUpdateToContextAsync(entity);
                await CommitAsync();
                return result;
            }
            catch (Exception ex)
            {
                throw ProcessException(ex, $"Commit failed with exception");
            }
        }
        #endregion
        #region add range

        public virtual IEnumerable<TEntity> AddRangeToContext(IEnumerable<TEntity> entities)
        {
            // This is a lazy iterator, so no entity is added until the result is enumerated, and
            // each new enumeration adds the entities again.
            foreach (var entity in entities)
            {
                yield return AddToContext(entity);
            }
        }

        public virtual async Task<IEnumerable<TEntity>> AddRangeToContextAsync(IEnumerable<TEntity> entities)
        {
            // AddToContextAsync is started for each entity in input order, and Task.WhenAll
            // returns their results in that same order. An empty input yields an empty array.
            return await Task.WhenAll(entities.Select(AddToContextAsync));
        }

        public virtual IEnumerable<TEntity> AddRange(IEnumerable<TEntity> entities)
        {
            try
            {
                // ToList forces the lazy iterator to run before Commit. Without it, Commit would
                // save nothing and the adds would happen only when the caller enumerated the
                // result.
                var result = AddRangeToContext(entities).ToList();
                Commit();
                return result;
            }
            catch (Exception ex)
            {
                throw ProcessException(ex, $"Commit failed with exception");
            }
        }
        public virtual async Task<IEnumerable<TEntity>> AddRangeAsync(IEnumerable<TEntity> entities)
        {
            try
            {
                var result = await AddRangeToContextAsync(entities);
                await CommitAsync();
                return result;
            }
            catch (Exception ex)
            {
                throw ProcessException(ex, $"Commit failed with exception");
            }
        }

        #endregion

        #region remove

        /// <summary>
        /// this methos is used for bulk saving, you can overwirte delete flag 
        /// </summary>
        public virtual void RemoveFromContext(int id)
        {
            // Get throws when the row is missing or filtered out, so removing an unknown Id raises
            // an exception rather than doing nothing.
            var entityInContext = Get(id);
            // Removal is soft: the row is only flagged, and it is written back as an update once
            // the context is committed.
            entityInContext.IsDeleted = true;
        }
        /// <summary>
        /// this methos is used for bulk saving, you can overwirte delete flag 
        /// </summary>
        public virtual async Task RemoveFromContextAsync(int id)
        {
            var entityInContext = await GetAsync(id);
            entityInContext.IsDeleted = true;
        }

        public virtual void RemoveFromContext(TEntity entity)
        {
            // Only the Id of the passed object is used, and its other property values are ignored.
            RemoveFromContext(entity.Id);
        }

        public virtual async Task RemoveFromContextAsync(TEntity entity)
        {
            await RemoveFromContextAsync(entity.Id);
        }

        public virtual void Remove(int id)
        {
            try
            {
                RemoveFromContext(id);
                Commit();
            }
            catch (Exception ex)
            {
                throw ProcessException(ex, $"Commit failed with exception");
            }
        }
        public virtual async Task RemoveAsync(int id)
        {
            try
            {
                await RemoveFromContextAsync(id);
                await CommitAsync();
            }
            catch (Exception ex)
            {
                throw ProcessException(ex, $"Commit failed with exception");
            }
        }

        public virtual void Remove(TEntity entity)
        {
            try
            {
                // This goes straight to the Id overload, so any override of
                // RemoveFromContext(TEntity) is bypassed here.
                RemoveFromContext(entity.Id);
                Commit();
            }
            catch (Exception ex)
            {
                throw ProcessException(ex, $"Commit failed with exception");
            }
        }
        public virtual async Task RemoveAsync(TEntity entity)
        {
            try
            {
                await RemoveFromContextAsync(entity.Id);
                await CommitAsync();
            }
            catch (Exception ex)
            {
                throw ProcessException(ex, $"Commit failed with exception");
            }
        }

        #endregion


        #region get
        public virtual TEntity Get(int id, params string[] includes)
        {
            try
            {
                IQueryable<TEntity> query = _context.Set<TEntity>().AsQueryable();

                // Each navigation path is folded onto the query as a string Include. An empty
                // includes array leaves the query unchanged.
                query = includes.Aggregate(query, (current, include) => current.Include(include));
                // First throws when no row matches, and the catch turns that into an exception
                // whose message names the entity type and Id. Any other query failure is wrapped
                // with the same message.
                return MainFilter(query).First(m => m.Id == id);
            }
            catch (Exception ex)
            {
                throw ProcessException(ex, $"Could not find {typeof(TEntity)}({id})");
            }
        }

        public virtual async Task<TEntity> GetAsync(int id, params string[] includes)
        {
            try
            {
                IQueryable<TEntity> query = _context.Set<TEntity>().AsQueryable();

                query = includes.Aggregate(query, (current, include) => current.Include(include));
                return await MainFilter(query).FirstAsync(m => m.Id == id);
            }
            catch (Exception ex)
            {
                throw ProcessException(ex, $"Could not find {typeof(TEntity)}({id})");
            }
        }



        public virtual TEntity GetSingle(Expression<Func<TEntity, bool>> predicate, params string[] includes)
        {
            try
            {
                IQueryable<TEntity> query = _context.Set<TEntity>().AsQueryable();
                query = includes.Aggregate(query, (current, include) => current.Include(include));
                // FirstOrDefault returns null when nothing matches, so unlike Get, a missing row
                // is not an error here. The predicate is evaluated after MainFilter.
                return MainFilter(query).FirstOrDefault(predicate);
            }
            catch (Exception ex)
            {
                throw ProcessException(ex, $"Could not find {typeof(TEntity)} for predicate)");
            }
        }

        public virtual async Task<TEntity> GetSingleAsync(Expression<Func<TEntity, bool>> predicate, params string[] includes)
        {
            try
            {
                IQueryable<TEntity> query = _context.Set<TEntity>().AsQueryable();

                query = includes.Aggregate(query, (current, include) => current.Include(include));
                return await MainFilter(query).FirstOrDefaultAsync(predicate);
            }
            catch (Exception ex)
            {
                throw ProcessException(ex, $"Could not find {typeof(TEntity)} for predicate)");
            }
        }

        public virtual LoadResult GetMany(DataSourceLoadOptions options, Expression<Func<TEntity, bool>> predicate = null, params string[] includes)
        {
            // DataSourceLoader applies the filtering, sorting, paging and grouping in the
            // DevExtreme load options to the filtered queryable from GetAll, and packs the outcome
            // into a LoadResult.
            return DataSourceLoader.Load(GetAll(predicate, includes), options);
        }

        public virtual async Task<LoadResult> GetManyAsync(DataSourceLoadOptions options, Expression<Func<TEntity, bool>> predicate = null, params string[] includes)
        {
            // The synchronous load runs on a thread-pool thread, and the context is used from that
            // thread.
            return await Task.Run(() =>
           {
               return DataSourceLoader.Load(GetAll(predicate, includes), options);
           });
        }

        public virtual IQueryable<TEntity> GetAll(Expression<Func<TEntity, bool>> predicate = null, params string[] includes)
        {

            IQueryable<TEntity> query = _context.Set<TEntity>().AsQueryable();

            query = includes.Aggregate(query, (current, include) => current.Include(include));
            // MainFilter runs before the optional predicate, so callers can only narrow its result
            // and never widen it.
            var queryFiltered = MainFilter(query);

            if (predicate != null) queryFiltered = queryFiltered.Where(predicate);

            // The query is returned unexecuted, so it reaches the database only when the caller
            // enumerates it, while the context is still alive.
            return queryFiltered;
        }


        public virtual async Task<IQueryable<TEntity>> GetAllAsync(
            Expression<Func<TEntity, bool>> predicate = null,
            params string[] includes)
        {
            // Only query building runs inside Task.Run, and no database access happens until the
            // returned queryable is enumerated.
            return await Task.Run(() =>
{
    return GetAll(predicate, includes);
});
        }


        #endregion

    }
}
