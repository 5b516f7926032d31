/*
 * Generic CRUD endpoints for a tenant-owned entity T that is exchanged as TDto. DefineEndpoints
 * hands five handlers to MapCrudEndpoints under the name typeof(T).Name plus s, and DefineServices
 * registers a scoped TenantRepository<T> for them. Every handler follows the same path: the sync
 * and then async Before hook, a log line, choosing the tenant id, the repository call with
 * AutoMapper conversion, the sync and then async After hook, and finally Ok. Any exception
 * anywhere on that path, hooks included, becomes a 400 response carrying the exception message.
 */
using AutoMapper;
using AutoMapper.QueryableExtensions;
using DevExtreme.AspNet.Data;
using DevExtreme.AspNet.Data.ResponseModel;
using ExtensionsLibrary;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using MY.ApiCore.Data.Concretes;
using MY.ApiCore.Data.Repositories;
using MY.ApiCore.Models;
using MY.ApiCore.MinimalApi.Core;
using MY.Shared.DTOs;
using System.Linq.Expressions;
using System.Security.Claims;

namespace MY.ApiCore.MinimalApi.BaseConcretes
{
	// The namespace MY.ApiCore.Results would hide the minimal-API Results class.
	using Results = Microsoft.AspNetCore.Http.Results;

	/// <summary>
	/// Subclasses change the behaviour by assigning the hook fields below. T must be a TenantModel
	/// so that CreatedBy and ModifiedBy can be stamped.
	/// </summary>
	public class BaseTenantEndpointDefinition<T,TDto> : EndPointDefinitionBase where T : TenantModel where TDto : BaseDto
	{
		#region Events

        #region OnBefore Events

        /// <summary>
        /// Sync Before hooks get the repository, the mapper, the caller and the request's id, load
        /// options or DTO. They run before logging and before any repository call, so a hook that
        /// throws rejects the request with 400 and nothing is read or written.
        /// </summary>
        protected Action<ITenantRepository<T>, IMapper, ClaimsPrincipal, int> OnBeforeGet = null!;
        protected Action<ITenantRepository<T>, IMapper, ClaimsPrincipal, BindableDataSourceLoadOptions> OnBeforeGetMany = null!;
        protected Action<ITenantRepository<T>, IMapper, ClaimsPrincipal, TDto> OnBeforePost = null!;
        protected Action<ITenantRepository<T>, IMapper, ClaimsPrincipal, TDto> OnBeforePut = null!;
        protected Action<ITenantRepository<T>, IMapper, ClaimsPrincipal, int> OnBeforeDelete = null!;


        /// <summary>
        /// Async versions of the Before hooks, awaited right after the sync hook for the same
        /// action; a null field is skipped.
        /// </summary>
        protected Func<ITenantRepository<T>, IMapper, ClaimsPrincipal, int, Task> OnBeforeGetAsync = null!;
        protected Func<ITenantRepository<T>, IMapper, ClaimsPrincipal, BindableDataSourceLoadOptions, Task> OnBeforeGetManyAsync = null!;
        protected Func<ITenantRepository<T>, IMapper, ClaimsPrincipal, TDto, Task> OnBeforePostAsync = null!;
        protected Func<ITenantRepository<T>, IMapper, ClaimsPrincipal, TDto, Task> OnBeforePutAsync = null!;
        protected Func<ITenantRepository<T>, IMapper, ClaimsPrincipal, int, Task> OnBeforeDeleteAsync = null!;


        #endregion

        #region OnAfter Events

        /// <summary>
        /// After hooks see the mapped DTO, the LoadResult, the entity that was written, or nothing
        /// for delete. They run after the repository call, so a hook that throws turns a write that
        /// has already finished into a 400 response.
        /// </summary>
        protected Action<TDto> OnAfterGet = null!;
        protected Action<LoadResult> OnAfterGetMany = null!;
        protected Action<T> OnAfterPost = null!;
        protected Action<T> OnAfterPut = null!;
        protected Action OnAfterDelete = null!;
        
        
        protected Func<TDto, Task> OnAfterGetAsync = null!;
        protected Func<LoadResult, Task> OnAfterGetManyAsync = null!;
        protected Func<T, Task> OnAfterPostAsync = null!;
        protected Func<T, Task> OnAfterPutAsync = null!;
        protected Func<Task> OnAfterDeleteAsync = null!;
        #endregion

        #endregion

        #region Properties

        /// <summary>
        /// Defaults to false here, overriding the attribute's default of true. While it is false,
        /// every handler passes tenant id -1, and Add and Update leave CreatedBy and ModifiedBy
        /// unset.
        /// </summary>
        public override bool RequireAuthorization { get; set; } = false;
        public override string AuthorizedRoles { get; set; } = "Admin";
        public override int Order { get; set; } = 20;

        #endregion

        public override void DefineEndpoints(WebApplication app)
		{
			// For a T named Menu, the name passed is Menus.
			MapCrudEndpoints<TDto>(app, typeof(T).Name + "s", GetAsync, GetManyAsync, AddAsync, UpdateAsync, RemoveAsync);
		}

		public override void DefineServices(IServiceCollection services)
		{
			services.AddScoped<ITenantRepository<T>, TenantRepository<T>>();
		}


		private async Task<IResult> GetAsync(ITenantRepository<T> repository, IMapper mapper, ILogger<BaseTenantEndpointDefinition<T,TDto>> logger, ClaimsPrincipal claimsPrincipal, int id)
		{
			try
			{
				OnBeforeGet?.Invoke(repository,mapper,claimsPrincipal, id);
				// When no hook is set, ?. yields null and ?? substitutes a completed task, so the
				// await always has a task to wait on.
				await (OnBeforeGetAsync?.Invoke(repository,mapper,claimsPrincipal, id) ?? Task.CompletedTask);
				logger.LogInformation("Getting {TypeName} for id {Id}", typeof(T).Name, id);

				// Every repository call receives -1 as the tenant id whenever RequireAuthorization
				// is false.
				var tenantId = -1;


				if (RequireAuthorization)
					tenantId = claimsPrincipal.Claims.GetClaimValue<int>("TenantId");

				var item = await repository.GetAsync(tenantId, id);

				var dto = mapper.Map<TDto>(item);
				OnAfterGet?.Invoke(dto);
				await (OnAfterGetAsync?.Invoke(dto) ?? Task.CompletedTask);

				return Results.Ok(dto);
			}
			catch (Exception e)
			{
				// Every exception, including HttpNotFoundException, ends up here as a 400 whose
				// body is the exception message.
				return Results.BadRequest(e.Message);
			}
		}

		private async Task<IResult> GetManyAsync(ITenantRepository<T> repository, IMapper mapper, ILogger<BaseTenantEndpointDefinition<T,TDto>> logger, ClaimsPrincipal claimsPrincipal, BindableDataSourceLoadOptions options)
		{
			try
			{
				OnBeforeGetMany?.Invoke(repository,mapper, claimsPrincipal, options);
                await (OnBeforeGetManyAsync?.Invoke(repository, mapper, claimsPrincipal, options) ?? Task.CompletedTask);
                logger.LogInformation("Getting {TypeName} items", typeof(T).Name);
				var tenantId = -1;

				if (RequireAuthorization)
					tenantId = claimsPrincipal.Claims.GetClaimValue<int>("TenantId");

				// ProjectTo pushes the TDto mapping into the query, so the filter, sort and paging
				// that DataSourceLoader applies from options run against DTO members.
				var list = (await repository.GetAllAsync(tenantId)).ProjectTo<TDto>(mapper.ConfigurationProvider);

                var result = await DataSourceLoader.LoadAsync(list, options);



                OnAfterGetMany?.Invoke(result);
				await (OnAfterGetManyAsync?.Invoke(result) ?? Task.CompletedTask);
				return Results.Ok(result);
			}
			catch (Exception e)
			{
				return Results.BadRequest(e.Message);
			}
		}

		private async Task<IResult> AddAsync(ITenantRepository<T> repository, IMapper mapper, ILogger<BaseTenantEndpointDefinition<T,TDto>> logger, ClaimsPrincipal claimsPrincipal, TDto dto)
		{
			try
			{
				OnBeforePost?.Invoke(repository, mapper, claimsPrincipal, dto);
                await (OnBeforePostAsync?.Invoke(repository, mapper, claimsPrincipal, dto) ?? Task.CompletedTask);

                logger.LogInformation("Adding new {TypeName}", typeof(T).Name);

				var tenantId = -1;

				// Mapped before the claims are read so that CreatedBy can be stamped on the new
				// entity.
				var item = mapper.Map<T>(dto);

				if (RequireAuthorization)
				{
					tenantId = claimsPrincipal.Claims.GetClaimValue<int>("TenantId");
					item.CreatedBy = claimsPrincipal.Claims.GetClaimValue<string>(ClaimTypes.Name);
				}

				await repository.AddAsync(tenantId, item);
				OnAfterPost?.Invoke(item);
				await (OnAfterPostAsync?.Invoke(item) ?? Task.CompletedTask);

				// Id is read after AddAsync returns; for a Menu holding Id 5 the body is Add Menu
				// Id=5.
				return Results.Ok("Add " + typeof(T).Name + " Id=" + item.Id);
			}
			catch (Exception e)
			{
				return Results.BadRequest(e.Message);
			}
		}

		private async Task<IResult> UpdateAsync(ITenantRepository<T> repository, IMapper mapper, ILogger<BaseTenantEndpointDefinition<T,TDto>> logger, ClaimsPrincipal claimsPrincipal, TDto dto)
		{
			try
			{
				OnBeforePut?.Invoke(repository,mapper,claimsPrincipal, dto);
				await (OnBeforePutAsync?.Invoke(repository, mapper, claimsPrincipal, dto) ?? Task.CompletedTask);

				logger.LogInformation("Updating {TypeName}", typeof(T).Name);

				var tenantId = -1;

				// A new entity is built from the DTO rather than loaded, so UpdateAsync receives
				// only what the DTO carries plus ModifiedBy.
				var item = mapper.Map<T>(dto);

				if (RequireAuthorization)
				{
					tenantId = claimsPrincipal.Claims.GetClaimValue<int>("TenantId");
					item.ModifiedBy = claimsPrincipal.Claims.GetClaimValue<string>(ClaimTypes.Name);
				}

				await repository.UpdateAsync(tenantId, item);
				OnAfterPut?.Invoke(item);
				await (OnAfterPutAsync?.Invoke(item) ?? Task.CompletedTask);
				return Results.Ok("Update " + typeof(T).Name + " Id=" + item.Id);

			}
			catch (Exception e)
			{
				return Results.BadRequest(e.Message);
			}
		}

		private async Task<IResult> RemoveAsync(ITenantRepository<T> repository, IMapper mapper, ILogger<BaseTenantEndpointDefinition<T,TDto>> logger, ClaimsPrincipal claimsPrincipal, int id)
		{
			try
			{
				OnBeforeDelete?.Invoke(repository,mapper,claimsPrincipal, id);
                await (OnBeforeDeleteAsync?.Invoke(repository, mapper, claimsPrincipal, id) ?? Task.CompletedTask);

                logger.LogInformation("Deleting {TypeName} for id {Id}", typeof(T).Name, id);

				var tenantId = -1;

				if (RequireAuthorization)
					tenantId = claimsPrincipal.Claims.GetClaimValue<int>("TenantId");

				await repository.RemoveAsync(tenantId, id);
				OnAfterDelete?.Invoke();
				await (OnAfterDeleteAsync?.Invoke() ?? Task.CompletedTask);

				// Succeeds with an empty 200 body; unlike Add and Update, the id is not echoed
				// back.
				return Results.Ok();
			}
			catch (Exception e)
			{
				return Results.BadRequest(e.Message);
			}
		}


	}
}
