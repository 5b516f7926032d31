/*
 * Contract for a repository over BaseModel entities with no tenant argument. It covers counts,
 * lookups, and the same add, update, add-or-update and remove operations as the tenant repository,
 * each in a synchronous and an asynchronous form. Commit and CommitAsync are inherited from
 * IRepositoryBase.
 */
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
using Microsoft.EntityFrameworkCore.ChangeTracking;

namespace MY.ApiCore.Data.Repositories
{
    public interface IRepository<TEntity> : IRepositoryBase where TEntity : BaseModel
    {
        int Count();
        Task<int> CountAsync();
        int Count(Expression<Func<TEntity, bool>> predicate);
        Task<int> CountAsync(Expression<Func<TEntity, bool>> predicate);

        /// <summary>
        /// Each include is a navigation path string loaded together with the entity.
        /// </summary>
        TEntity Get(int id, params string[] includes);
        Task<TEntity> GetAsync(int id, params string[] includes);

        TEntity GetSingle(Expression<Func<TEntity, bool>> predicate, params string[] includes);

        Task<TEntity> GetSingleAsync(Expression<Func<TEntity, bool>> predicate, params string[] includes);
        /// <summary>
        /// Returns IQueryable, so the result is a query that runs only when enumerated.
        /// </summary>
        IQueryable<TEntity> GetAll(Expression<Func<TEntity, bool>> predicate = null, params string[] includes);
        Task<IQueryable<TEntity>> GetAllAsync(Expression<Func<TEntity, bool>> predicate = null, params string[] includes);
        LoadResult GetMany(DataSourceLoadOptions options, Expression<Func<TEntity, bool>> predicate = null, params string[] includes);

        Task<LoadResult> GetManyAsync(DataSourceLoadOptions options, Expression<Func<TEntity, bool>> predicate = null, params string[] includes);

        TEntity Add(TEntity entity);
        Task<TEntity> AddAsync(TEntity entity);

        /// <summary>
        /// In the tenant repository that mirrors this contract, the ...ToContext methods stage
        /// changes without saving, and the methods without that suffix save at once through Commit.
        /// </summary>
        TEntity AddToContext(TEntity entity);
        Task<TEntity> AddToContextAsync(TEntity entity);

        IEnumerable<TEntity> AddRange(IEnumerable<TEntity> entities);
        Task<IEnumerable<TEntity>> AddRangeAsync(IEnumerable<TEntity> entities);
        IEnumerable<TEntity> AddRangeToContext(IEnumerable<TEntity> entities);
        Task<IEnumerable<TEntity>> AddRangeToContextAsync(IEnumerable<TEntity> entities);

        TEntity AddOrUpdate(TEntity entity);
        Task<TEntity> AddOrUpdateAsync(TEntity entity);
        TEntity AddOrUpdateToContext(TEntity entity);
        Task<TEntity> AddOrUpdateToContextAsync(TEntity entity);

        /// <summary>
        /// In the tenant repository, the matching removals set IsDeleted instead of deleting the
        /// row.
        /// </summary>
        void Remove(int id);
        Task RemoveAsync(int id);
        void Remove(TEntity entity);
        Task RemoveAsync(TEntity entity);
        void RemoveFromContext(int id);
        Task RemoveFromContextAsync(int id);
        void RemoveFromContext(TEntity entity);
        Task RemoveFromContextAsync(TEntity entity);

        TEntity Update(TEntity entity);
        Task<TEntity> UpdateAsync(TEntity entity);
        /// <summary>
        /// In the tenant repository, the matching method copies source's values onto the tracked
        /// target and keeps target's Id and tenant.
        /// </summary>
        TEntity UpdateFromContext(TEntity source, TEntity target);
        Task<TEntity> UpdateFromContextAsync(TEntity source, TEntity target);
        TEntity UpdateFromContext(TEntity entity);
        Task<TEntity> UpdateFromContextAsync(TEntity entity);
    }
}
