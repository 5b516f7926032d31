using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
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
        var response = await _factory.CreateClient().PostAsJsonAsync("/api/Authentication", new LoginDto { UserName = userName, Password = password });

        Assert.Equal(HttpStatusCode.NotFound, response.StatusCode);
        Assert.Equal(message, await response.Content.ReadFromJsonAsync<string>());
    }

    [Fact]
    public async Task Users_ListGetRegisterAndDelete()
    {
        var client = await _factory.LoginAsync("demo");

        var list = await client.GetFromJsonAsync<JsonElement>("/api/Authentication?requireTotalCount=true&take=5&sort=[{\"selector\":\"code\",\"desc\":true}]&filter=[\"code\",\"=\",\"demo\"]");
        Assert.Equal(1, list.GetProperty("totalCount").GetInt32());
        Assert.Equal("demo", list.GetProperty("data")[0].GetProperty("code").GetString());

        var me = await client.GetFromJsonAsync<UserReadDto>("/api/Authentication/0");
        Assert.Equal(("demo", true, "Admin"), (me.Code, me.IsMyUser, me.Role));

        var created = await client.PostAsJsonAsync("/api/Authentication/register", new UserCreateDto { Code = "ayse", Info = "Ayşe", Email = "ayse@example.org", Password = "p", RoleId = 4 });
        Assert.Equal(HttpStatusCode.Created, created.StatusCode);
        var user = await created.Content.ReadFromJsonAsync<UserReadDto>();
        Assert.EndsWith($"/api/Authentication/{user.Id}", created.Headers.Location!.ToString());
        Assert.False((await client.GetFromJsonAsync<UserReadDto>(created.Headers.Location)).IsMyUser);

        Assert.Equal(HttpStatusCode.BadRequest, (await client.DeleteAsync($"/api/Authentication/{me.Id}")).StatusCode);
        Assert.Equal(HttpStatusCode.BadRequest, (await client.DeleteAsync("/api/Authentication/0")).StatusCode);
        Assert.Equal(HttpStatusCode.OK, (await client.DeleteAsync($"/api/Authentication/{user.Id}")).StatusCode);
        Assert.Equal(HttpStatusCode.NotFound, (await client.GetAsync($"/api/Authentication/{user.Id}")).StatusCode);
    }

    [Fact]
    public async Task Menu_GivesTheRootElementsOfTheCallersRole()
    {
        var client = await _factory.LoginAsync("demo");

        var menu = await client.GetFromJsonAsync<MenuTreeReadDto[]>("/api/Authentication/menu");

        Assert.Equal(new[] { "Settings" }, menu.Select(m => m.Code));
    }

    [Fact]
    public async Task UserRoutes_RefuseCallersWithoutTokenOrRole()
    {
        Assert.Equal(HttpStatusCode.Unauthorized, (await _factory.CreateClient().GetAsync("/api/Authentication/0")).StatusCode);

        var admin = await _factory.LoginAsync("demo");
        await admin.PostAsJsonAsync("/api/Authentication/register", new UserCreateDto { Code = "musteri", Info = "Müşteri", Email = "m@example.org", Password = "p", RoleId = 4 });
        var customer = await _factory.LoginAsync("musteri", "p");

        Assert.Equal(HttpStatusCode.Forbidden, (await customer.GetAsync("/api/Authentication")).StatusCode);
        Assert.Equal(HttpStatusCode.Forbidden, (await customer.GetAsync("/api/Authentication/menu")).StatusCode);
    }
}
