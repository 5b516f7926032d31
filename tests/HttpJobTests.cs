/*
 * Drives the running program over HTTP through ProgramFactory: login failures, the user endpoints,
 * the role menu, authorization, the anonymous lookup endpoints, and tenant-scoped forms.
 * TenantFormFactory adds a BaseTenantEndpointDefinition for SubscriptionForm to the registered
 * endpoint definitions before the host starts. HookedFormFactory swaps in a definition whose async
 * list hook throws. The tests in one class share one factory, so rows one test creates stay for
 * the others, and the asserted Ids assume no other test in the class created rows of that kind.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using LorviVia.DataModels.DataModels;
using LorviVia.Shared.DTOs;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.TestHost;
using Microsoft.Extensions.DependencyInjection;
using MY.ApiCore.MinimalApi.BaseConcretes;
using MY.ApiCore.MinimalApi.Core;
using MY.Shared.DTOs;
using Xunit;

namespace LorviVia.Tests;

public class HttpJobTests : IClassFixture<ProgramFactory>
{
    private readonly ProgramFactory _factory;

    public HttpJobTests(ProgramFactory factory) => _factory = factory;

    [Theory]
    [InlineData("sa", "", "Kullanıcı adı ve şifre boş gönderilemez.")]
    [InlineData("sa", "wrong", "Kullanıcı adı veya şifre hatalı.")]
    public async Task Login_EmptyOrWrongGives404(string userName, string password, string message)
    {
        // A wrong or empty password gives 404, and the body is a JSON string with the message.
        var response = await _factory.CreateClient().PostAsJsonAsync("/api/Authentication", new LoginDto { UserName = userName, Password = password });

        Assert.Equal(HttpStatusCode.NotFound, response.StatusCode);
        Assert.Equal(message, await response.Content.ReadFromJsonAsync<string>());
    }

    [Fact]
    public async Task Users_ListGetRegisterAndDelete()
    {
        var client = await _factory.LoginAsync("demo");

        // Query options arrive in the query string: sort and filter are JSON arrays, and
        // requireTotalCount adds totalCount beside data.
        var list = await client.GetFromJsonAsync<JsonElement>("/api/Authentication?requireTotalCount=true&take=5&sort=[{\"selector\":\"code\",\"desc\":true}]&filter=[\"code\",\"=\",\"demo\"]");
        Assert.Equal(1, list.GetProperty("totalCount").GetInt32());
        Assert.Equal("demo", list.GetProperty("data")[0].GetProperty("code").GetString());

        // Id 0 stands for the calling user, which is why IsMyUser is true.
        var me = await client.GetFromJsonAsync<UserReadDto>("/api/Authentication/0");
        Assert.Equal(("demo", true, "Admin"), (me.Code, me.IsMyUser, me.Role));

        var created = await client.PostAsJsonAsync("/api/Authentication/register", new UserCreateDto { Code = "ayse", Info = "Ayşe", Email = "ayse@example.org", PhoneNo = "05321234567", Password = "p", RoleId = 4 });
        Assert.Equal(HttpStatusCode.Created, created.StatusCode);
        var user = await created.Content.ReadFromJsonAsync<UserReadDto>();
        // Location points at the new user, and the next line follows it.
        Assert.EndsWith($"/api/Authentication/{user.Id}", created.Headers.Location!.ToString());
        Assert.False((await client.GetFromJsonAsync<UserReadDto>(created.Headers.Location)).IsMyUser);

        // A user cannot delete themselves, either by their own Id or by 0.
        Assert.Equal(HttpStatusCode.BadRequest, (await client.DeleteAsync($"/api/Authentication/{me.Id}")).StatusCode);
        Assert.Equal(HttpStatusCode.BadRequest, (await client.DeleteAsync("/api/Authentication/0")).StatusCode);
        Assert.Equal(HttpStatusCode.OK, (await client.DeleteAsync($"/api/Authentication/{user.Id}")).StatusCode);
        // After deletion the user endpoint answers 404.
        Assert.Equal(HttpStatusCode.NotFound, (await client.GetAsync($"/api/Authentication/{user.Id}")).StatusCode);
    }

    [Fact]
    public async Task Menu_GivesTheRootElementsOfTheCallersRole()
    {
        var client = await _factory.LoginAsync("demo");

        // Only root elements come back at the top level, with their children nested.
        var menu = await client.GetFromJsonAsync<MenuTreeReadDto[]>("/api/Authentication/menu");

        Assert.Equal(new[] { "Settings" }, menu.Select(m => m.Code));
        // Children are sorted here by Order, since the response order is not assumed.
        var childs = menu[0].Childs.OrderBy(c => c.Order).ToArray();
        Assert.Equal(new[] { "Settings.UserProfile", "Settings.Register" }, childs.Select(c => c.Code));
        Assert.Equal(new[] { "/settings/profile", "/settings/register" }, childs.Select(c => c.Url));
        Assert.All(childs, c => Assert.Equal("Settings", c.ParentCode));
    }

    [Fact]
    public async Task UserRoutes_RefuseCallersWithoutTokenOrRole()
    {
        // Without a token the route answers 401 before any role check.
        Assert.Equal(HttpStatusCode.Unauthorized, (await _factory.CreateClient().GetAsync("/api/Authentication/0")).StatusCode);

        var admin = await _factory.LoginAsync("demo");
        await admin.PostAsJsonAsync("/api/Authentication/register", new UserCreateDto { Code = "musteri", Info = "Müşteri", Email = "m@example.org", PhoneNo = "05321234568", Password = "p", RoleId = 4 });
        // The new user has role 4, which lacks the admin role, so the routes below answer 403.
        var customer = await _factory.LoginAsync("musteri", "p");

        Assert.Equal(HttpStatusCode.Forbidden, (await customer.GetAsync("/api/Authentication")).StatusCode);
        Assert.Equal(HttpStatusCode.Forbidden, (await customer.GetAsync("/api/Authentication/menu")).StatusCode);
    }

    [Fact]
    public async Task Lookups_AnonymousCrudOverTheSeededRows()
    {
        // This client has no token, so these lookups must allow anonymous calls.
        var client = _factory.CreateClient();

        // Sorted by id, skipping 5 and taking 1 gives the row with id 6.
        var cities = await client.GetFromJsonAsync<JsonElement>("/api/Citys?requireTotalCount=true&skip=5&take=1&sort=[{\"selector\":\"id\"}]");
        Assert.Equal(81, cities.GetProperty("totalCount").GetInt32());
        Assert.Equal("ANKARA", cities.GetProperty("data")[0].GetProperty("info").GetString());
        Assert.Equal("06", (await client.GetFromJsonAsync<CityDto>("/api/Citys/6")).Code);

        // The POST body is a JSON string that carries the new Id.
        Assert.Equal("\"Add Town Id=1\"", await (await client.PostAsJsonAsync("/api/Towns", new TownDto { Code = "0601", Info = "ÇANKAYA", CityId = 6 })).Content.ReadAsStringAsync());
        Assert.Equal(HttpStatusCode.OK, (await client.PutAsJsonAsync("/api/Towns", new TownDto { Id = 1, Code = "0601", Info = "Çankaya", CityId = 6 })).StatusCode);
        var town = await client.GetFromJsonAsync<TownDto>("/api/Towns/1");
        // CityInfo is filled from the town's city even though the DTO sent only CityId.
        Assert.Equal(("Çankaya", "ANKARA"), (town.Info, town.CityInfo));
        // Adding a town leaves the city count unchanged.
        Assert.Equal(81, (await client.GetFromJsonAsync<JsonElement>("/api/Citys?requireTotalCount=true&take=1")).GetProperty("totalCount").GetInt32());

        await client.PostAsJsonAsync("/api/TaxOffices", new TaxOfficeDto { Code = "V1", Info = "Kavaklıdere", City = "ANKARA" });
        var offices = await client.GetFromJsonAsync<JsonElement>("/api/TaxOffices?filter=[\"city\",\"=\",\"ANKARA\"]");
        Assert.Equal("Kavaklıdere", offices.GetProperty("data")[0].GetProperty("info").GetString());

        Assert.Equal(HttpStatusCode.OK, (await client.DeleteAsync("/api/TaxOffices/1")).StatusCode);
        // After deletion this endpoint answers 400, not 404.
        Assert.Equal(HttpStatusCode.BadRequest, (await client.GetAsync("/api/TaxOffices/1")).StatusCode);
    }
}

/// <summary>
/// The program with BaseTenantEndpointDefinition switched on for SubscriptionForm, as the registration does it for an
/// entity with AutomaticEndpointCreation and RequireAuthorization.
/// </summary>
public class TenantFormFactory : ProgramFactory
{
    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        // The base configuration runs first, so its endpoint definitions are already registered.
        base.ConfigureWebHost(builder);
        builder.ConfigureTestServices(services =>
        {
            // The last registration is the one the container resolves, so the forms definition is
            // appended to that list.
            var definitions = (IReadOnlyCollection<IEndpointDefinition>)services.Last(m => m.ServiceType == typeof(IReadOnlyCollection<IEndpointDefinition>)).ImplementationInstance;
            var forms = Forms();
            forms.RequireAuthorization = true;
            // The definition's services must be registered before the host is built.
            forms.DefineServices(services);
            // The new list is registered last, so it replaces the earlier one for resolution.
            services.AddSingleton<IReadOnlyCollection<IEndpointDefinition>>(definitions.Append(forms).ToList());
        });
    }

    /// <summary>
    /// Virtual, so a derived factory can swap in a different definition.
    /// </summary>
    protected virtual BaseTenantEndpointDefinition<SubscriptionForm, SubscriptionFormDto> Forms() => new();
}

/// <summary>
/// The forms' endpoints with an async hook before the list, as a derived definition sets one.
/// </summary>
public class HookedFormFactory : TenantFormFactory
{
    private class HookedForms : BaseTenantEndpointDefinition<SubscriptionForm, SubscriptionFormDto>
    {
        /// <summary>
        /// The hook is set in the constructor, so it is in place before the endpoints are mapped.
        /// </summary>
        public HookedForms() => OnBeforeGetManyAsync = async (_, _, _, _) =>
        {
            // Task.Yield makes the exception come from a real async continuation, not from a
            // synchronous throw.
            await Task.Yield();
            throw new InvalidOperationException("Liste kapalı");
        };
    }

    protected override BaseTenantEndpointDefinition<SubscriptionForm, SubscriptionFormDto> Forms() => new HookedForms();
}

public class HookedEndpointTests : IClassFixture<HookedFormFactory>
{
    private readonly HookedFormFactory _factory;

    public HookedEndpointTests(HookedFormFactory factory) => _factory = factory;

    [Fact]
    public async Task Forms_AsyncHookFailureStopsTheRequest()
    {
        // Listing runs the hook, and its failure must stop the request.
        var response = await (await _factory.LoginAsync("demo")).GetAsync("/api/SubscriptionForms");

        // The hook's exception becomes a 400 whose body is its message as a JSON string.
        Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
        Assert.Equal("\"Liste kapalı\"", await response.Content.ReadAsStringAsync());
    }
}

public class TenantEndpointTests : IClassFixture<TenantFormFactory>
{
    private readonly TenantFormFactory _factory;

    public TenantEndpointTests(TenantFormFactory factory) => _factory = factory;

    [Fact]
    public async Task Forms_CrudWithinTheCallersTenant()
    {
        var demo = await _factory.LoginAsync("demo");
        // The form below refers to this town and tax office by Id 1.
        await demo.PostAsJsonAsync("/api/Towns", new TownDto { Code = "0601", Info = "Çankaya", CityId = 6 });
        await demo.PostAsJsonAsync("/api/TaxOffices", new TaxOfficeDto { Code = "V1", Info = "Kavaklıdere", City = "ANKARA" });
        var form = new SubscriptionFormDto { Code = "F1", Info = "Başvuru", CityId = 6, TownId = 1, FacilityCityId = 6, FacilityTownId = 1, TaxOfficeId = 1, Phone = "05321234567" };

        Assert.Equal("\"Add SubscriptionForm Id=1\"", await (await demo.PostAsJsonAsync("/api/SubscriptionForms", form)).Content.ReadAsStringAsync());
        // PUT finds the row by the Id in the body.
        form.Id = 1;
        form.Info = "Güncel";
        Assert.Equal(HttpStatusCode.OK, (await demo.PutAsJsonAsync("/api/SubscriptionForms", form)).StatusCode);
        Assert.Equal("Güncel", (await demo.GetFromJsonAsync<SubscriptionFormDto>("/api/SubscriptionForms/1")).Info);
        Assert.Equal(1, (await demo.GetFromJsonAsync<JsonElement>("/api/SubscriptionForms?requireTotalCount=true")).GetProperty("totalCount").GetInt32());

        // An admin of another tenant sees none of it and cannot change it.
        using (var scope = _factory.Services.CreateScope())
        {
            // The second tenant is written straight into the database, since no endpoint is used
            // for it here.
            var context = scope.ServiceProvider.GetRequiredService<MY.ApiCore.Data.Context>();
            var tenant = context.Tenants.Add(new MY.ApiCore.Models.Tenant { Code = "other.firma", Info = "Diğer Firma", CreatedBy = "test" }).Entity;
            // The tenant is saved first so its Id exists for the user.
            context.SaveChanges();
            context.Users.Add(new MY.ApiCore.Models.User { Code = "other", Info = "Diğer", Email = "o@example.org", PhoneNo = "-", Password = "p", RoleId = 1, TenantId = tenant.Id, CreatedBy = "test" });
            context.SaveChanges();
        }
        var other = await _factory.LoginAsync("other", "p");
        var sa = await _factory.LoginAsync("sa");
        // The list is filtered by the caller's tenant, so this admin sees nothing.
        Assert.Equal(0, (await other.GetFromJsonAsync<JsonElement>("/api/SubscriptionForms?requireTotalCount=true")).GetProperty("totalCount").GetInt32());
        // A row of another tenant answers 400 for reading, updating and deleting alike.
        Assert.Equal(HttpStatusCode.BadRequest, (await other.GetAsync("/api/SubscriptionForms/1")).StatusCode);
        Assert.Equal(HttpStatusCode.BadRequest, (await other.PutAsJsonAsync("/api/SubscriptionForms", form)).StatusCode);
        Assert.Equal(HttpStatusCode.BadRequest, (await other.DeleteAsync("/api/SubscriptionForms/1")).StatusCode);
        // sa can log in but is refused this route with 403.
        Assert.Equal(HttpStatusCode.Forbidden, (await sa.GetAsync("/api/SubscriptionForms")).StatusCode);
        Assert.Equal(HttpStatusCode.Unauthorized, (await _factory.CreateClient().GetAsync("/api/SubscriptionForms")).StatusCode);

        Assert.Equal(HttpStatusCode.OK, (await demo.DeleteAsync("/api/SubscriptionForms/1")).StatusCode);
        // After its own tenant deletes the form, reading it answers 400.
        Assert.Equal(HttpStatusCode.BadRequest, (await demo.GetAsync("/api/SubscriptionForms/1")).StatusCode);
    }
}
