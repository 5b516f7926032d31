using System.Reflection;
using Microsoft.EntityFrameworkCore;
using MY.ApiCore.Data.Concretes;
using MY.ApiCore.Data.Repositories;
using MY.ApiCore.Data.Services;
using MY.ApiCore.Helpers.Core;
using MY.ApiCore.MinimalApi.Attributes;
using MY.ApiCore.MinimalApi.BaseConcretes;
using MY.ApiCore.MinimalApi.Core;
using MY.ApiCore.Models;

namespace MY.ApiCore.MinimalApi.Extensions;

public static class EndpointDefinitionExtensions
{
    /// <summary>
    /// The row of the given entity type with this key, or null.
    /// </summary>
    public static object? GetElement(this DbContext context, Type type, int id)
    {
        return context.Find(type, id);
    }

    /// <summary>
    /// Registers what the given assemblies define: every IEndpointDefinition and, for each entity with
    /// [EndpointDefinition], its AutoMapper maps and CRUD endpoints; [HelperDefinition] helpers; the repositories
    /// and the parameter service. The definitions' services are added here by Order, their endpoints by
    /// UseEndpointDefinitions once the app is built.
    /// </summary>
    public static IServiceCollection AddEndpointDefinitions(this IServiceCollection services, params Assembly[] assemblies)
    {
        var definitions = new List<IEndpointDefinition>();
        var entities = new List<(Type Entity, EndpointDefinitionAttribute Attribute)>();
        foreach (var type in assemblies.SelectMany(m => m.GetExportedTypes()).Where(m => m.IsClass && !m.IsAbstract))
        {
            if (typeof(IEndpointDefinition).IsAssignableFrom(type) && !type.IsGenericTypeDefinition)
                definitions.Add((IEndpointDefinition)Activator.CreateInstance(type)!);

            if (type.GetCustomAttribute<EndpointDefinitionAttribute>() is { } attribute)
                entities.Add((type, attribute));

            if (type.GetCustomAttribute<HelperDefinitionAttribute>() is { } helper)
            {
                var lifetime = (ServiceLifetime)helper.DependencyInjectionType;
                services.Add(new ServiceDescriptor(type, type, lifetime));
                services.Add(new ServiceDescriptor(typeof(IHelper), provider => provider.GetRequiredService(type), lifetime));
            }
        }

        services.AddAutoMapper(config =>
        {
            foreach (var (entity, attribute) in entities.Where(m => m.Attribute.AutomaticMapping || m.Attribute.AutomaticEndpointCreation))
            {
                // Two plain maps rather than ReverseMap, which would rebuild navigations (a new City from a TownDto's
                // CityCode) that EF would then insert.
                config.CreateMap(entity, attribute.DtoType);
                config.CreateMap(attribute.DtoType, entity);
            }
        });

        foreach (var (entity, attribute) in entities.Where(m => m.Attribute.AutomaticEndpointCreation))
        {
            var definitionType = typeof(TenantModel).IsAssignableFrom(entity) ? typeof(BaseTenantEndpointDefinition<,>) : typeof(BaseEndpointDefinition<,>);
            var definition = (IEndpointDefinition)Activator.CreateInstance(definitionType.MakeGenericType(entity, attribute.DtoType))!;
            definition.RequireAuthorization = attribute.RequireAuthorization;
            definition.AuthorizedRoles = attribute.AuthorizedRoles;
            definitions.Add(definition);
        }

        services.AddScoped(typeof(IRepository<>), typeof(Repository<>));
        services.AddScoped(typeof(ITenantRepository<>), typeof(TenantRepository<>));
        services.AddScoped<IParameterService, ParameterService>();

        var ordered = definitions.OrderBy(m => m.Order).ToList();
        foreach (var definition in ordered)
            definition.DefineServices(services);
        services.AddSingleton<IReadOnlyCollection<IEndpointDefinition>>(ordered);
        return services;
    }

    /// <summary>
    /// Maps the endpoints of the definitions that AddEndpointDefinitions registered, by Order.
    /// </summary>
    public static WebApplication UseEndpointDefinitions(this WebApplication app)
    {
        foreach (var definition in app.Services.GetRequiredService<IReadOnlyCollection<IEndpointDefinition>>())
            definition.DefineEndpoints(app);
        return app;
    }
}
