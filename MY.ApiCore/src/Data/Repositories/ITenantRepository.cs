using DevExtreme.AspNet.Data;
using DevExtreme.AspNet.Data.ResponseModel;
using DevExtreme.AspNet.Mvc;
using MY.ApiCore.Models;
using System.Linq.Expressions;

namespace MY.ApiCore.Data.Repositories
{
    public interface ITenantRepository<TEntity> : IRepositoryBase where TEntity : TenantModel
    {
        #region COUNTS

        /// <summary>
        /// Returns the total count of records in the Entity based on your context.
        /// </summary>
        /// <param name="tenantId">Filter to specific TenantId.</param>
        /// <returns>Type: int.</returns>
        int Count(int tenantId);
        /// <summary>
        /// Returns the total count of records in the Entity based on your context.
        /// </summary>
        /// <param name="tenantId">Filter to specific TenantId.</param>
        /// <returns>Type: Task<<int>>.</returns>
        Task<int> CountAsync(int tenantId);
        /// <summary>
        /// Returns a filtered count of records in the Entity based on your context.
        /// </summary>
        /// <param name="tenantId">Filter to specific TenantId.</param>
        /// <param name="predicate">A LINQ Expression</param>
        /// <returns>Type: int.</returns>
        int Count(int tenantId, Expression<Func<TEntity, bool>> predicate);
        /// <summary>
        /// Returns a filtered count of records in the Entity based on your context.
        /// </summary>
        /// <param name="tenantId">Filter to specific TenantId.</param>
        /// <param name="predicate">A LINQ Expression</param>
        /// <returns>Type: Task<<int>>.</returns>
        Task<int> CountAsync(int tenantId, Expression<Func<TEntity, bool>> predicate);

        #endregion

        #region GETS

        /// <summary>
        /// Returns the entity with the given Id as a context attached/no tracking Entity.
        /// </summary>
        /// <param name="tenantId">Filter to specific TenantId.</param>
        /// <param name="id">The unique id of the Entity.</param>
        /// <param name="includes">An array of property names to include in the query if supplied.</param>
        /// <returns>Type: TEntity.</returns>
        TEntity Get(int tenantId, int id, params string[] includes);
        /// <summary>
        /// Returns the entity with the given Id as a context attached/no tracking Entity.
        /// </summary>
        /// <param name="tenantId">Filter to specific TenantId.</param>
        /// <param name="id">The unique id of the Entity.</param>
        /// <param name="includes">An array of property names to include in the query if supplied.</param>
        /// <returns>Type: Task<TEntity></returns>
        Task<TEntity> GetAsync(int tenantId, int id, params string[] includes);
        /// <summary>
        /// Returns the entity that matches the criteria of the supplied expression as a context attached/no tracking Entity.
        /// </summary>
        /// <param name="tenantId">Filter to specific TenantId.</param>
        /// <param name="predicate">A LINQ Expression</param>
        /// <param name="includes">An array of property names to include in the query if supplied.</param>
        /// <returns>Type: TEntity.</returns>
        TEntity GetSingle(int tenantId, Expression<Func<TEntity, bool>> predicate, params string[] includes);
        /// <summary>
        /// Returns the entity that matches the criteria of the supplied expression as a context attached/no tracking Entity.
        /// </summary>
        /// <param name="tenantId">Filter to specific TenantId.</param>
        /// <param name="predicate">A LINQ Expression</param>
        /// <param name="includes">An array of property names to include in the query if supplied.</param>
        /// <returns>Task<<TEntity>></returns>
        Task<TEntity> GetSingleAsync(int tenantId, Expression<Func<TEntity, bool>> predicate, params string[] includes);
        /// <summary>
        /// Returns all entity records as a context attached/no tracking queryable Entity.
        /// </summary>
        /// <param name="tenantId">Filter to specific TenantId.</param>
        /// <param name="predicate">A LINQ Expression</param>
        /// <param name="includes">An array of property names to include in the query if supplied.</param>
        /// <returns>Type: IQueryable<TEntity>.</returns>
        IQueryable<TEntity> GetAll(int tenantId, Expression<Func<TEntity, bool>> predicate = null, params string[] includes);
        /// <summary>
        /// Returns all entity records as a context attached/no tracking queryable Entity.
        /// </summary>
        /// <param name="tenantId">Filter to specific TenantId.</param>
        /// <param name="predicate">A LINQ Expression</param>
        /// <param name="includes">An array of property names to include in the query if supplied.</param>
        /// <returns>Type: Task<IQueryable<TEntity>>.</returns>
        Task<IQueryable<TEntity>> GetAllAsync(int tenantId, Expression<Func<TEntity, bool>> predicate = null, params string[] includes);
        /// <summary>
        /// Returns all entity records as a IEnumerable sent from the DevExtreme GUI grid component.
        /// </summary>
        /// <param name="tenantId">Filter to specific TenantId.</param>
        /// <param name="options">A DataSourceLoadOptions parameter containing DevExtreme requested GUI load information.</param>
        /// <param name="predicate">A LINQ Expression</param>
        /// <param name="includes">An array of property names to include in the query if supplied.</param>
        /// <returns>Type: LoadResult.</returns>
        LoadResult GetMany(int tenantId, DataSourceLoadOptions? options, Expression<Func<TEntity, bool>> predicate = null, params string[] includes);
        /// <summary>
        /// Returns all entity records as a IEnumerable sent from the DevExtreme GUI grid component.
        /// </summary>
        /// <param name="tenantId">Filter to specific TenantId.</param>
        /// <param name="options">A DataSourceLoadOptions parameter containing DevExtreme requested GUI load information.</param>
        /// <param name="predicate">A LINQ Expression</param>
        /// <param name="includes">An array of property names to include in the query if supplied.</param>
        /// <returns>Type: Task<LoadResult>.</returns>
        Task<LoadResult> GetManyAsync(int tenantId, DataSourceLoadOptions? options, Expression<Func<TEntity, bool>> predicate = null, params string[] includes);

        #endregion

        #region ADDS

        /// <summary>
        /// Adds the specified entity to the database and returns the Entity with rebuilt context.
        /// </summary>
        /// <param name="tenantId">Filter to specific TenantId.</param>
        /// <param name="entity">The Entity to be saved to the database.</param>
        /// <returns>Type: TEntity.</returns>
        TEntity Add(int tenantId, TEntity entity);
        /// <summary>
        /// Adds the specified entity to the database and returns the Entity with rebuilt context.
        /// </summary>
        /// <param name="tenantId">Filter to specific TenantId.</param>
        /// <param name="entity">The Entity to be saved to the database.</param>
        /// <returns>Type: Task<TEntity>.</returns>
        Task<TEntity> AddAsync(int tenantId, TEntity entity);
        /// <summary>
        /// Adds the specified entity to the database but does not save it.
        /// </summary>
        /// <param name="tenantId">Filter to specific TenantId.</param>
        /// <param name="entity">The Entity to be added to the DbContext and not saved.</param>
        /// <returns>Type: TEntity.</returns>
        TEntity AddToContext(int tenantId, TEntity entity);
        /// <summary>
        /// Adds the specified entity to the database but does not save it.
        /// </summary>
        /// <param name="tenantId">Filter to specific TenantId.</param>
        /// <param name="entity">The Entity to be added to the DbContext and not saved.</param>
        /// <returns>Type: Task<TEntity>.</returns>
        Task<TEntity> AddToContextAsync(int tenantId, TEntity entity);
        /// <summary>
        /// Adds the specified Enumerable of entities to the database and returns the Entities with rebuilt context.
        /// </summary>
        /// <param name="tenantId">Filter to specific TenantId.</param>
        /// <param name="entities">The Enumerable of Entities to be saved to Date.</param>
        /// <returns>Type: IEnumerable<TEntity>.</returns>
        IEnumerable<TEntity> AddRange(int tenantId, IEnumerable<TEntity> entities);
        /// <summary>
        /// Adds the specified Enumerable of entities to the database and returns the Entities with rebuilt context.
        /// </summary>
        /// <param name="tenantId">Filter to specific TenantId.</param>
        /// <param name="entities">The Enumerable of Entities to be saved to Date.</param>
        /// <returns>Type: Task<IEnumerable<TEntity>>.</returns>
        Task<IEnumerable<TEntity>> AddRangeAsync(int tenantId, IEnumerable<TEntity> entities);
        /// <summary>
        /// Adds the specified Enumerable of entities to the database but does not save them.
        /// </summary>
        /// <param name="tenantId">Filter to specific TenantId.</param>
        /// <param name="entities">The Entity to be added to the DbContext and not saved.</param>
        /// <returns>Type: IEnumerable<TEntity>.</returns>
        IEnumerable<TEntity> AddRangeToContext(int tenantId, IEnumerable<TEntity> entities);
        /// <summary>
        /// Adds the specified Enumerable of entities to the database but does not save them.
        /// </summary>
        /// <param name="tenantId">Filter to specific TenantId.</param>
        /// <param name="entities">The Entity to be added to the DbContext and not saved.</param>
        /// <returns>Type: Task<IEnumerable<TEntity>>.</returns>
        Task<IEnumerable<TEntity>> AddRangeToContextAsync(int tenantId, IEnumerable<TEntity> entities);
        /// <summary>
        /// Adds the specified entity to the database or updates the exist entity if the primary key already exists with the new provided values and returns the Entity with rebuilt context.
        /// </summary>
        /// <param name="tenantId">Filter to specific TenantId.</param>
        /// <param name="entity">The Entity to be saved to the database.</param>
        /// <returns>Type: TEntity.</returns>
        TEntity AddOrUpdate(int tenantId, TEntity entity);
        /// <summary>
        /// Adds the specified entity to the database or updates the exist entity if the primary key already exists with the new provided values and returns the Entity with rebuilt context.
        /// </summary>
        /// <param name="tenantId">Filter to specific TenantId.</param>
        /// <param name="entity">The Entity to be saved to the database.</param>
        /// <returns>Type: Task<TEntity>.</returns>
        Task<TEntity> AddOrUpdateAsync(int tenantId, TEntity entity);
        /// <summary>
        /// Adds the specified entity to the database or updates the exist entity if the primary key already exists with the new provided values but does not save it.
        /// </summary>
        /// <param name="tenantId">Filter to specific TenantId.</param>
        /// <param name="entity">The Entity to be added to the database or updated in the DbContext if primary key already exists and not saved.</param>
        /// <returns>Type: TEntity.</returns>
        TEntity AddOrUpdateToContext(int tenantId, TEntity entity);
        /// <summary>
        /// Adds the specified entity to the database or updates the exist entity if the primary key already exists with the new provided values but does not save it.
        /// </summary>
        /// <param name="tenantId">Filter to specific TenantId.</param>
        /// <param name="entity">The Entity to be added to the database or updated in the DbContext if primary key already exists and not saved.</param>
        /// <returns>Type: Task<TEntity>.</returns>
        Task<TEntity> AddOrUpdateToContextAsync(int tenantId, TEntity entity);

        #endregion

        #region REMOVES

        /// <summary>
        /// Removes the entity with the specified unique id from the database and saves the changes.
        /// </summary>
        /// <param name="tenantId">Filter to specific TenantId.</param>
        /// <param name="id">The unique id of the Entity.</param>
        void Remove(int tenantId, int id);
        /// <summary>
        /// Removes the entity with the specified unique id from the database and saves the changes.
        /// </summary>
        /// <param name="tenantId">Filter to specific TenantId.</param>
        /// <param name="id">The unique id of the Entity.</param>
        /// <returns>Type: Task</returns>
        Task RemoveAsync(int tenantId, int id);
        /// <summary>
        /// Removes the entity reference from the database and saves the changes.
        /// </summary>
        /// <param name="tenantId">Filter to specific TenantId.</param>
        /// <param name="entity">The Entity with the specified unique id to be removed from the database.</param>
        void Remove(int tenantId, TEntity entity);
        /// <summary>
        /// Removes the entity reference from the database and saves the changes.
        /// </summary>
        /// <param name="tenantId">Filter to specific TenantId.</param>
        /// <param name="entity">The Entity with the specified unique id to be removed from the database.</param>
        /// <returns>Type: Task</returns>
        Task RemoveAsync(int tenantId, TEntity entity);
        /// <summary>
        /// Removes the entity with the specified unique id from the database but does not save it.
        /// </summary>
        /// <param name="tenantId">Filter to specific TenantId.</param>
        /// <param name="id">The Entity with the specified unique id to be removed from the database.</param>
        void RemoveFromContext(int tenantId, int id);
        /// <summary>
        /// Removes the entity with the specified unique id from the database but does not save it.
        /// </summary>
        /// <param name="tenantId">Filter to specific TenantId.</param>
        /// <param name="id">The Entity with the specified unique id to be removed from the database.</param>
        /// <returns>Type: Task</returns>
        Task RemoveFromContextAsync(int tenantId, int id);
        /// <summary>
        /// Removes the entity reference but does not save it.
        /// </summary>
        /// <param name="tenantId">Filter to specific TenantId.</param>
        /// <param name="entity">The Entity reference to be removed from the database.</param>
        void RemoveFromContext(int tenantId, TEntity entity);
        /// <summary>
        /// Removes the entity reference but does not save it.
        /// </summary>
        /// <param name="tenantId">Filter to specific TenantId.</param>
        /// <param name="entity">The Entity reference to be removed from the database.</param>
        /// <returns>Type: Task</returns>
        Task RemoveFromContextAsync(int tenantId, TEntity entity);

        #endregion

        #region UPDATES

        /// <summary>
        /// Updates the specified entity to the database and returns the Entity with rebuilt context.
        /// </summary>
        /// <param name="tenantId">Filter to specific TenantId.</param>
        /// <param name="entity">The Entity to be updated to the database.</param>
        /// <returns>Type: TEntity.</returns>
        TEntity Update(int tenantId, TEntity entity);
        /// <summary>
        /// Updates the specified entity to the database and returns the Entity with rebuilt context.
        /// </summary>
        /// <param name="tenantId">Filter to specific TenantId.</param>
        /// <param name="entity">The Entity to be updated to the database.</param>
        /// <returns>Type: Task<TEntity>.</returns>
        Task<TEntity> UpdateAsync(int tenantId, TEntity entity);
        /// <summary>
        /// Performs an update merge of two entities but does not save it.
        /// </summary>
        /// <param name="tenantId">Filter to specific TenantId.</param>
        /// <param name="source">The Entity reference to pull values from.</param>
        /// <param name="target">The Eneity reference to push values to.</param>
        /// <returns>Type: TEntity.</returns>
        TEntity UpdateFromContext(int tenantId, TEntity source, TEntity target);
        /// <summary>
        /// Performs an update merge of two entities but does not save it.
        /// </summary>
        /// <param name="tenantId">Filter to specific TenantId.</param>
        /// <param name="source">The Entity reference to pull values from.</param>
        /// <param name="target">The Eneity reference to push values to.</param>
        /// <returns>Type: Task<TEntity>.</returns>
        Task<TEntity> UpdateFromContextAsync(int tenantId, TEntity source, TEntity target);
        /// <summary>
        /// Performs an update merge of a specific entity but does not save it.
        /// </summary>
        /// <param name="tenantId">Filter to specific TenantId.</param>
        /// <param name="entity">The Entity containing updated values to be merged.</param>
        /// <returns>Type: TEntity.</returns>
        TEntity UpdateFromContext(int tenantId, TEntity entity);
        /// <summary>
        /// Performs an update merge of a specific entity but does not save it.
        /// </summary>
        /// <param name="tenantId">Filter to specific TenantId.</param>
        /// <param name="entity">The Entity containing updated values to be merged.</param>
        /// <returns>Type: Task<TEntity>.</returns>
        Task<TEntity> UpdateFromContextAsync(int tenantId, TEntity entity);

        #endregion
    }
}
