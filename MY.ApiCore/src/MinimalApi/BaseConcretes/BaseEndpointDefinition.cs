/*
 * Maps five CRUD routes for T and moves data between T and TDto through AutoMapper, and registers
 * Repository<T> as the scoped IRepository<T> the routes use. Each handler gets its repository,
 * mapper, logger and, where needed, the caller's ClaimsPrincipal by parameter injection for each
 * request. It logs, calls the repository once, and returns 200, or 400 with the exception message
 * on any exception. Add and update fill CreatedBy or ModifiedBy from the Name claim only when
 * RequireAuthorization is true; otherwise those fields keep whatever the mapping produced.
 */
using AutoMapper;
using AutoMapper.QueryableExtensions;
using DevExtreme.AspNet.Data;
using ExtensionsLibrary;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using MY.ApiCore.Data.Concretes;
using MY.ApiCore.Data.Repositories;
using MY.ApiCore.Models;
using MY.ApiCore.MinimalApi.Core;
using MY.Shared.DTOs;
using System.Security.Claims;

namespace MY.ApiCore.MinimalApi.BaseConcretes
{
	// The namespace MY.ApiCore.Results would hide the minimal-API Results class.
	using Results = Microsoft.AspNetCore.Http.Results;

	/// <summary>
	/// CRUD endpoints at /api/{T}s for an entity that belongs to no tenant, over IRepository&lt;T&gt;.
	/// </summary>
	public class BaseEndpointDefinition<T,TDto> : EndPointDefinitionBase where T : BaseModel where TDto : BaseDto
	{
        #region Properties

        /// <summary>
        /// This is off by default, so a subclass that turns it on also turns on the audit stamping
        /// in AddAsync and UpdateAsync.
        /// </summary>
        public override bool RequireAuthorization { get; set; } = false;
        public override string AuthorizedRoles { get; set; } = "Admin";
        public override int Order { get; set; } = 20;

        #endregion

        public override void DefineEndpoints(WebApplication app)
		{
			// For T = Role the route name becomes "Roles". A type name that already ends in s
			// still gets another one, so Status gives "Statuss".
			MapCrudEndpoints<TDto>(app, typeof(T).Name + "s", GetAsync, GetManyAsync, AddAsync, UpdateAsync, RemoveAsync);
		}

		public override void DefineServices(IServiceCollection services)
		{
			// The repository is scoped, so each request gets its own instance.
			services.AddScoped<IRepository<T>, Repository<T>>();
		}

		private async Task<IResult> GetAsync(IRepository<T> repository, IMapper mapper, ILogger<BaseEndpointDefinition<T,TDto>> logger, int id)
		{
			try
			{
				logger.LogInformation("Getting {TypeName} for id {Id}", typeof(T).Name, id);
				var item = await repository.GetAsync(id);
				return Results.Ok(mapper.Map<TDto>(item));
			}
			catch (Exception e)
			{
				return Results.BadRequest(e.Message);
			}
		}

		private async Task<IResult> GetManyAsync(IRepository<T> repository, IMapper mapper, ILogger<BaseEndpointDefinition<T,TDto>> logger, BindableDataSourceLoadOptions options)
		{
			try
			{
				logger.LogInformation("Getting {TypeName} items", typeof(T).Name);
				// ProjectTo puts the T-to-TDto mapping into the query itself, so the grid's
				// filter, sort and paging run against TDto's member names, not T's.
				var list = (await repository.GetAllAsync()).ProjectTo<TDto>(mapper.ConfigurationProvider);
				return Results.Ok(await DataSourceLoader.LoadAsync(list, options));
			}
			catch (Exception e)
			{
				return Results.BadRequest(e.Message);
			}
		}

		private async Task<IResult> AddAsync(IRepository<T> repository, IMapper mapper, ILogger<BaseEndpointDefinition<T,TDto>> logger, ClaimsPrincipal claimsPrincipal, TDto dto)
		{
			try
			{
				logger.LogInformation("Adding new {TypeName}", typeof(T).Name);
				var item = mapper.Map<T>(dto);
				if (RequireAuthorization)
					item.CreatedBy = claimsPrincipal.Claims.GetClaimValue<string>(ClaimTypes.Name);

				await repository.AddAsync(item);
				return Results.Ok("Add " + typeof(T).Name + " Id=" + item.Id);
			}
			catch (Exception e)
			{
				return Results.BadRequest(e.Message);
			}
		}

		private async Task<IResult> UpdateAsync(IRepository<T> repository, IMapper mapper, ILogger<BaseEndpointDefinition<T,TDto>> logger, ClaimsPrincipal claimsPrincipal, TDto dto)
		{
			try
			{
				logger.LogInformation("Updating {TypeName}", typeof(T).Name);
				// The entity passed to UpdateAsync is a new object built from the DTO alone, not
				// one read from the store. Any member the DTO does not carry arrives at its mapped
				// or default value.
				var item = mapper.Map<T>(dto);
				if (RequireAuthorization)
					item.ModifiedBy = claimsPrincipal.Claims.GetClaimValue<string>(ClaimTypes.Name);

				await repository.UpdateAsync(item);
				return Results.Ok("Update " + typeof(T).Name + " Id=" + item.Id);
			}
			catch (Exception e)
			{
				return Results.BadRequest(e.Message);
			}
		}

		private async Task<IResult> RemoveAsync(IRepository<T> repository, ILogger<BaseEndpointDefinition<T,TDto>> logger, int id)
		{
			try
			{
				logger.LogInformation("Deleting {TypeName} for id {Id}", typeof(T).Name, id);
				await repository.RemoveAsync(id);
				return Results.Ok();
			}
			catch (Exception e)
			{
				return Results.BadRequest(e.Message);
			}
		}
	}
}
