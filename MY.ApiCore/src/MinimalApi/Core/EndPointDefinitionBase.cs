/*
 * Serves as the base for endpoint definitions: a subclass supplies its routes, services, role list
 * and order, and gets shared helpers for authorization. MapCrudEndpoints maps five routes under
 * /api/{tName} and hands them to BindAuthorizationOptions, which reads RequireAuthorization and
 * AuthorizedRoles at that moment. Both values should therefore be set before the mapping helpers
 * run.
 */
using DevExtreme.AspNet.Data.ResponseModel;
using Microsoft.AspNetCore.Authorization;

namespace MY.ApiCore.MinimalApi.Core;

public abstract class EndPointDefinitionBase : IEndpointDefinition
{
    public abstract void DefineEndpoints(WebApplication app);

    public abstract void DefineServices(IServiceCollection services);

    public abstract bool RequireAuthorization { get; set; } 



    public abstract string AuthorizedRoles { get; set; }

    public abstract int Order { get; set; }

    /// <summary>
    /// Roles is copied from AuthorizedRoles when this is called.
    /// </summary>
    internal AuthorizationOptions GenerateAuthorizationOptions()
    {
        var option = new AuthorizationOptions
        {
            Roles = AuthorizedRoles
        };
        return option;
    }

    /// <summary>
    /// Maps get, list, add, update and delete at /api/{tName}, tagged tName, with this definition's authorization.
    /// </summary>
    protected void MapCrudEndpoints<TDto>(WebApplication app, string tName, Delegate getAsync, Delegate getManyAsync, Delegate addAsync, Delegate updateAsync, Delegate removeAsync)
    {
        // The int constraint means a non-numeric id matches no route and never reaches the
        // handler.
        var getEndpoint = app.MapGet("/api/" + tName + "/{id:int}", getAsync)
            .Produces<TDto>()
            .WithTags(tName);

        var getManyEndpoint = app.MapGet("/api/" + tName, getManyAsync)
            .Produces<LoadResult>()
            .WithTags(tName);

        // The 302 status here only feeds endpoint metadata such as API descriptions; the handler
        // decides the real response.
        var postEndpoint = app.MapPost("/api/" + tName, addAsync)
            .Produces<TDto>(StatusCodes.Status302Found)
            .WithTags(tName);

        var putEndpoint = app.MapPut("/api/" + tName, updateAsync)
            .Produces<TDto>(StatusCodes.Status302Found)
            .WithTags(tName);

        var deleteEndpoint = app.MapDelete("/api/" + tName + "/{id:int}", removeAsync)
            .Produces(StatusCodes.Status200OK)
            .WithTags(tName);

        // All five builders are collected first so that they get the same authorization choice.
        BindAuthorizationOptions(new[] { getEndpoint, getManyEndpoint, postEndpoint, putEndpoint, deleteEndpoint });
    }

    /// <summary>
    /// When RequireAuthorization is false, every given handler becomes anonymous. Otherwise each
    /// one gets the AuthorizedRoles requirement.
    /// </summary>
    protected void BindAuthorizationOptions(params RouteHandlerBuilder[] handlerBuilders)
    {
        // One options object, built once, is shared by every handler in this call.
        var option = GenerateAuthorizationOptions();
        foreach (var handlerBuilder in handlerBuilders)
        {
            if (RequireAuthorization)
            {
                handlerBuilder.RequireAuthorization(option);
                // The continue keeps a role-protected endpoint from also being marked anonymous.
                continue;
            }
            handlerBuilder.AllowAnonymous();

        }
    }
}
