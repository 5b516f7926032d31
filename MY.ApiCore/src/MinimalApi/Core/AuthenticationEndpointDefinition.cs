/*
 * Exposes the HTTP endpoints for login, user management and the role-based menu. Login is
 * anonymous and returns a token. The other routes share one authorization options object built
 * while the routes are mapped. Handlers receive the repository, mapper, logger and token service
 * by parameter injection on each request. User reads and writes other than login pass the caller's
 * TenantId claim to the repository. DefineServices registers the repository and token service that
 * the handlers mapped in DefineEndpoints resolve.
 */
using System.Collections;
using System.Security.Claims;
using Microsoft.AspNetCore.Authorization;
using DevExtreme.AspNet.Data;
using DevExtreme.AspNet.Data.ResponseModel;
using MY.Shared.DTOs;
using MY.ApiCore.MinimalApi.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MY.ApiCore.Data.Concretes;
using Microsoft.AspNetCore.Mvc;
using MY.ApiCore.Data.Services;
using MY.ApiCore.Models;
using AutoMapper;
using DevExtreme.AspNet.Mvc;
using Microsoft.AspNetCore.Http.Extensions;
using Microsoft.Extensions.Configuration;
using ExtensionsLibrary;
using Microsoft.AspNetCore.Http.HttpResults;
using Microsoft.Extensions.Logging;
using MY.ApiCore.Data.Repositories;
using MY.ApiCore.DTOs;
using AutoMapper.QueryableExtensions;

namespace MY.ApiCore.MinimalApi.Core
{
    // The namespace MY.ApiCore.Results would hide the minimal-API Results class.
    using Results = Microsoft.AspNetCore.Http.Results;

    /// <summary>
    /// Handlers are virtual, so a derived definition can override single endpoints while keeping
    /// the route mapping below.
    /// </summary>
    public class AuthenticationEndpointDefinition : EndPointDefinitionBase, IEndpointDefinition
    {
        /// <summary>
        /// Left false because each route below sets its own authorization, and login must stay
        /// anonymous.
        /// </summary>
        public override bool RequireAuthorization { get; set; } = false;
        public override int Order { get; set; }
        public override void DefineEndpoints(WebApplication app)
        {
            // One options object is built before mapping and shared by every protected route, so
            // they all demand the same authorization.
            var option = GenerateAuthorizationOptions();
            app.MapPost("/api/Authentication", LoginAsync).WithTags("Authentication").Produces<AuthenticationDto>().AllowAnonymous();
            app.MapGet("/api/Authentication", GetUsersAsync).WithTags("Authentication").Produces<LoadResult>().RequireAuthorization(option);
            // The route name is what RegisterAsync passes to CreatedAtRoute to build its Location
            // header, so renaming the method or this name breaks that link.
            app.MapGet("/api/Authentication/{userId:int}", GetUserAsync).WithName(nameof(GetUserAsync)).WithTags("Authentication").Produces<UserReadDto>().RequireAuthorization(option);
            app.MapPost("/api/Authentication/register", RegisterAsync).WithTags("Authentication").Produces<UserReadDto>().RequireAuthorization(option);
            app.MapDelete("/api/Authentication/{userId:int}", DeleteUserAsync).WithTags("Authentication").Produces(StatusCodes.Status200OK).RequireAuthorization(option);
            app.MapGet("/api/Authentication/menu", GetMenuElementsAsync).WithTags("Authentication").Produces<IEnumerable<MenuTreeReadDto>>().RequireAuthorization(option);

        }

        /// <summary>
        /// Scoped lifetime gives each request its own repository and token service instance.
        /// </summary>
        public override void DefineServices(IServiceCollection services)
        {
            services.AddScoped<IUserRepository, UserRepository>();
            services.AddScoped<ITokenService, TokenService>();
        }

        /// <summary>
        /// The roles are held as a single comma-separated string.
        /// </summary>
        public override string AuthorizedRoles { get; set; } = "SysAdmin, Admin";

        /// <summary>
        /// An empty field and a failed credential check both return 404 rather than 401, so clients
        /// must read NotFound here as a login failure. The user is mapped to TokenDataDto for the
        /// token, and only the token and user name are sent back.
        /// </summary>
        protected virtual async Task<IResult> LoginAsync(IUserRepository repository, IMapper mapper, ILogger<AuthenticationEndpointDefinition> logger, ITokenService tokenService, IConfiguration configuration, LoginDto userModel)
        {
            if (string.IsNullOrEmpty(userModel.UserName) || string.IsNullOrEmpty(userModel.Password))
            {
                logger.LogError("Username or password sent empty");
                return Results.NotFound("Kullanıcı adı ve şifre boş gönderilemez.");
            }

            var user = await repository.LoginAsync(userModel.UserName, userModel.Password);

            if (user is null)
            {
                logger.LogInformation("User not found {UserModelUserName}", userModel.UserName);
                return Results.NotFound("Kullanıcı adı veya şifre hatalı.");
            }

            var dto = mapper.Map<TokenDataDto>(user);

            var token = tokenService.BuildToken(dto);

            return Results.Ok(new AuthenticationDto { Token = token, UserName = dto.UserName });
        }

        public virtual async Task<IResult> GetUserAsync(IUserRepository repository, IMapper mapper, ILogger<AuthenticationEndpointDefinition> logger, ClaimsPrincipal claimsPrincipal, int userId)
        {
            // Tenant and user ids come from the caller's claims, converted to int by
            // GetClaimValue.
            int tenantId = claimsPrincipal.Claims.GetClaimValue<int>("TenantId");
            int sessionUser = claimsPrincipal.Claims.GetClaimValue<int>("UserId");

            // Zero means the caller's own record: with a UserId claim of 7, GET
            // /api/Authentication/0 loads user 7 and sets IsMyUser to true.
            if (userId == 0)
            {
                userId = sessionUser;
            }

            var user = await repository.GetSingleAsync(tenantId, m => m.Id == userId);

            if (user is null)
            {
                logger.LogInformation("User not found with Id {UserId}", userId);
                return Results.NotFound("Kullanıcı bulunamadı.");
            }

            var model = mapper.Map<UserReadDto>(user);
            // Set after mapping because the flag depends on the session, not on stored data.
            model.IsMyUser = userId == sessionUser;

            return Results.Ok(model);
        }

        protected virtual async Task<IResult> GetUsersAsync(IUserRepository repository, IMapper mapper, ILogger<AuthenticationEndpointDefinition> logger, ClaimsPrincipal claimsPrincipal, BindableDataSourceLoadOptions options)
        {
            int tenantId = claimsPrincipal.Claims.GetClaimValue<int>("TenantId");
            logger.LogInformation("Get Users");
            var query = await repository.GetAllAsync(tenantId);
            // ProjectTo keeps the query composable, so DataSourceLoader applies the client's
            // filter, sort and paging to the projected UserReadDto columns when it executes.
            var projectionQuery = query.ProjectTo<UserReadDto>(mapper.ConfigurationProvider);

            return Results.Ok(await DataSourceLoader.LoadAsync(projectionQuery, options));
        }

        protected virtual async Task<IResult> RegisterAsync(IUserRepository repository, IMapper mapper, ILogger<AuthenticationEndpointDefinition> logger, ClaimsPrincipal claimsPrincipal, UserCreateDto userModel)
        {
            int tenantId = claimsPrincipal.Claims.GetClaimValue<int>("TenantId");
            // The tenant comes from the claim and is passed to the repository separately from the
            // mapped body.
            var model = mapper.Map<User>(userModel);
            var result = await repository.AddOrUpdateAsync(tenantId, model);

            var dto = mapper.Map<UserReadDto>(result);

            // Returns 201 with the new id, pointing at the named GetUserAsync route.
            return Results.CreatedAtRoute("GetUserAsync", new { userId = dto.Id },dto);
        }

        protected virtual async Task<IResult> DeleteUserAsync(IUserRepository repository, ILogger<AuthenticationEndpointDefinition> logger, ClaimsPrincipal claimsPrincipal, int userId)
        {
            logger.LogTrace("Deleting user with id {UserId}", userId);
            int tenantId = claimsPrincipal.Claims.GetClaimValue<int>("TenantId");
            int sessionUser = claimsPrincipal.Claims.GetClaimValue<int>("UserId");

            // Id 0 is refused along with the caller's own id, because GetUserAsync treats 0 as the
            // caller. With a UserId claim of 5, deleting 5 or 0 both give 400.
            if (userId == sessionUser || userId == 0)
            {
                return Results.BadRequest("Kendi kullanıcınızı silemezsiniz.");
            }
            await repository.RemoveAsync(tenantId, userId);

            return Results.Ok();
        }

        protected virtual async Task<IResult> GetMenuElementsAsync(IMapper mapper, ILogger<AuthenticationEndpointDefinition> logger, IRepository<MenuElement> menuRepository, ClaimsPrincipal claimsPrincipal)
        {
            // The menu is filtered by the caller's role claim, compared against each element's
            // role codes.
            string sessionRole = claimsPrincipal.Claims.GetClaimValue<string>(System.Security.Claims.ClaimTypes.Role);
            // Loads only visible elements linked to a role whose Code equals the session role, and
            // includes the parent and the role links.
            var data = (await menuRepository.GetAllAsync(m => m.MenuElementRoles.Select(x => x.Role).Select(x => x.Code).Contains(sessionRole) && m.IsVisible, "Parent", "MenuElementRoles", "MenuElementRoles")).AsEnumerable();
            // Keeps only root elements. ParentId is null for all of them, so the order comes from
            // Order.
            data = data.Where(m => !m.ParentId.HasValue).OrderBy(m => m.ParentId).ThenBy(m => m.Order);
            return Results.Ok(mapper.Map<IEnumerable<MenuTreeReadDto>>(data));
        }
    }

    /// <summary>
    /// Plain holder for policy, role and scheme values, which RequireAuthorization accepts as
    /// authorization data.
    /// </summary>
    internal class AuthorizationOptions : IAuthorizeData
    {
        public string? Policy { get; set; }
        public string? Roles { get; set; }
        public string? AuthenticationSchemes { get; set; }
    }
}
