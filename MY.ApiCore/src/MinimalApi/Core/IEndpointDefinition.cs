/*
 * Contract for a module that registers its services and maps endpoints onto the WebApplication,
 * with an Order, an authorization flag and optional roles.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.HttpResults;
using Microsoft.Extensions.DependencyInjection;

namespace MY.ApiCore.MinimalApi.Core
{
    public interface IEndpointDefinition
    {
        bool RequireAuthorization { get; set; }

        string? AuthorizedRoles { get; set; }

        int Order { get; set; }

        void DefineEndpoints(WebApplication app);

        void DefineServices(IServiceCollection services);
    }
}
