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
    /// When RequireAuthorization is false, every given handler becomes anonymous. Otherwise each
    /// one gets the AuthorizedRoles requirement.
    /// </summary>
    protected void BindAuthorizationOptions(params RouteHandlerBuilder[] handlerBuilders)
    {
        var option = GenerateAuthorizationOptions();
        foreach (var handlerBuilder in handlerBuilders)
        {
            if (RequireAuthorization)
            {
                handlerBuilder.RequireAuthorization(option);
                continue;
            }
            handlerBuilder.AllowAnonymous();

        }
    }
}
