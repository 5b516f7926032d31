/*
 * Registers AutoMapper with the mapping profiles in this assembly and maps no endpoints. Its Order
 * value is 10.
 */
using MY.ApiCore.MinimalApi.Core;

namespace MY.ApiCore.MinimalApi.Core;

public class AutoMapperDefinition : IEndpointDefinition
{
    public bool RequireAuthorization { get; set; } = false;
    public void DefineEndpoints(WebApplication app) { }


    public void DefineServices(IServiceCollection services)
    {

        services.AddAutoMapper(GetType().Assembly);
    }

    public string AuthorizedRoles { get; set; } = string.Empty;
    public int Order { get; set; } = 10;
}
