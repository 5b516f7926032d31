/*
 * Integration tests run against the app that ProgramFactory builds. xUnit shares that one factory
 * across the class, so rows written by one test stay in the store for the others. The tests
 * resolve services from fresh scopes and drive the parameter service through its scope chain. They
 * run MailHelper against a minimal SMTP responder on a loopback port, feed grid load options to
 * the repositories, check that tenants are kept apart, and read back the claims of a built token.
 */
using System.IdentityModel.Tokens.Jwt;
using System.Net.Mail;
using System.Net.Sockets;
using System.Security.Claims;
using System.Text;
using AutoMapper;
using DevExtreme.AspNet.Mvc;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using MY.ApiCore.Data.Concretes;
using MY.ApiCore.Data.Repositories;
using MY.ApiCore.Data.Services;
using MY.ApiCore.DTOs;
using MY.ApiCore.Helpers;
using MY.ApiCore.Models;
using Xunit;

namespace LorviVia.Tests;

public class ApiCoreTests : IClassFixture<ProgramFactory>
{
    private readonly ProgramFactory _factory;

    public ApiCoreTests(ProgramFactory factory)
    {
        _factory = factory;
        // CreateClient makes the factory start the app, so its startup work has run before any
        // test reads Services.
        factory.CreateClient();
    }

    private T Get<T>(IServiceScope scope) => scope.ServiceProvider.GetRequiredService<T>();

    [Fact]
    public void Parameters_DefaultThenScopeValueSeenFromScopeBelowAndSetOutsideChainRefused()
    {
        int definitionId;
        // Each step uses its own scope, so every read comes from the store through a new context,
        // not from entities that an earlier step still tracks.
        using (var scope = _factory.Services.CreateScope())
        {
            var service = Get<IParameterService>(scope);
            var group = service.AddParameterGroup("Forms", "Başvuru");
            var tenantScope = service.GetParameterScope("Tenant");
            definitionId = service.AddParameterDefinition("MaxForms", "En çok başvuru", group.Id, tenantScope.Id, typeof(int), 5).Id;
            // The default "5" is a string while the type is int, so the call is refused with
            // InvalidCastException.
            Assert.Throws<InvalidCastException>(() => service.AddParameterDefinition("Bad", "", group.Id, tenantScope.Id, typeof(int), "5"));
        }

        using (var scope = _factory.Services.CreateScope())
        {
            var service = Get<IParameterService>(scope);
            Assert.Equal(5, service.GetParameter("MaxForms", "Tenant", 1).Value);
            Assert.Contains(service.GetParameterGroups(), m => m.Code == "Forms");
            service.SetParameter("MaxForms", "Tenant", 1, 9);
        }

        using (var scope = _factory.Services.CreateScope())
        {
            var service = Get<IParameterService>(scope);
            // The demo user (1) belongs to tenant 1, so the user scope sees the tenant's value.
            var value = service.GetParametersForScope("User", 1).Single(m => m.ParameterDefinitionId == definitionId);
            Assert.Equal(9, value.Value);
            // User -1 gets the default 5, so tenant 1's value of 9 does not reach it.
            Assert.Equal(5, service.GetParametersForScope("User", -1).Single(m => m.ParameterDefinitionId == definitionId).Value);
            // MaxForms is defined at the Tenant scope, and setting it at System is refused.
            Assert.Throws<InvalidOperationException>(() => service.SetParameter(definitionId, "System", 0, 1));
        }

        using (var scope = _factory.Services.CreateScope())
        {
            // A scope without a type reaches its untyped parent's definitions.
            var service = Get<IParameterService>(scope);
            var systemScope = service.GetParameterScope("System");
            var themeId = service.AddParameterDefinition("Theme", "Tema", service.GetParameterGroup("Forms").Id, systemScope.Id, typeof(int), 2).Id;
            service.AddParameterScope("Branch", "Şube", systemScope.Id);
            // Branch is made as a child of System with no type, and Theme, which is defined at
            // System, is read through it with its default of 2.
            Assert.Equal(2, service.GetParametersForScope("Branch", 0).Single(m => m.ParameterDefinitionId == themeId).Value);
        }
    }

    [Fact]
    public async Task MailHelper_DeliversToTheConfiguredSmtpServer()
    {
        // Port 0 lets the system pick a free port, which is read back below and handed to the app
        // as MailSettings:Port.
        var listener = new TcpListener(System.Net.IPAddress.Loopback, 0);
        listener.Start();
        var port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
        // The responder greets with 220 and answers EHLO with a plain 250 that announces no
        // extensions. It answers DATA with 354 and everything else with 250, and it records every
        // line it reads.
        var received = Task.Run(async () =>
        {
            using var client = await listener.AcceptTcpClientAsync();
            using var stream = client.GetStream();
            using var reader = new StreamReader(stream, Encoding.ASCII);
            await using var writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
            var lines = new List<string>();
            var data = false;
            await writer.WriteLineAsync("220 localhost");
            while (await reader.ReadLineAsync() is { } line)
            {
                lines.Add(line);
                // While data is true, message lines are only recorded. The lone "." that ends a
                // message gets its 250 and, since it is not "DATA", sets data back to false.
                if (data && line != ".") continue;
                if (line.StartsWith("EHLO")) await writer.WriteLineAsync("250 localhost");
                else if (line == "DATA") await writer.WriteLineAsync("354 go on");
                else await writer.WriteLineAsync("250 ok");
                data = line == "DATA";
                if (lines.Count(m => m == ".") == 2) break; // the client keeps its connection for the next mail
            }
            return string.Join("\n", lines);
        });

        // WithWebHostBuilder builds a second host with only the port changed, and it is disposed
        // at the end of the test.
        using var factory = _factory.WithWebHostBuilder(builder => builder.UseSetting("MailSettings:Port", port.ToString()));
        var helper = factory.Services.GetRequiredService<MailHelper>();
        // The helper resolved as MailHelper and the one resolved as IHelper must be the same
        // instance, which is what lets the two sends below share it.
        Assert.Same(helper, factory.Services.GetRequiredService<MY.ApiCore.Helpers.Core.IHelper>());

        // Two requests at once share the singleton helper.
        var sends = new[] { "ali@example.org", "ayse@example.org" }.Select(to => helper.SendMailAsync("Başvurunuz alındı", "<p>Merhaba</p>", "LorviVia", null, new MailAddress(to)));
        Assert.Equal(new[] { true, true }, await Task.WhenAll(sends));

        var conversation = await received;
        listener.Stop();
        Assert.Contains("MAIL FROM:<noreply@lorvivia.example>", conversation);
        Assert.Contains("RCPT TO:<ali@example.org>", conversation);
        Assert.Contains("RCPT TO:<ayse@example.org>", conversation);
        Assert.Contains("Subject:", conversation);
        // The lines were joined with "\n", so the first blank line separates the first message's
        // headers from its body, and "\n." cuts the body off at the terminating dot.
        var body = conversation.Split("\n\n", 2)[1].Split("\n.")[0];
        // Base64 text holds no spaces, so a body with a space is taken as plain text and any other
        // body is decoded from Base64 as UTF-8.
        var html = body.Contains(' ') ? body : Encoding.UTF8.GetString(Convert.FromBase64String(body.Replace("\n", "")));
        Assert.Contains("<p>Merhaba</p>", html);
        // The test expects the body to carry this text as well as the HTML passed to
        // SendMailAsync.
        Assert.Contains("Callador Yazılım Destek", html);
    }

    [Fact]
    public async Task Repository_GetManyAppliesFilterSortPagingAndCount()
    {
        using var scope = _factory.Services.CreateScope();
        var repository = Get<IRepository<Role>>(scope);
        // The lower-case field names still match Code and Id because member lookup in
        // DataSourceLoader ignores case.
        var options = new DataSourceLoadOptions
        {
            Filter = new object[] { "code", "contains", "Admin" },
            Sort = new[] { new DevExtreme.AspNet.Data.SortingInfo { Selector = "code", Desc = true } },
            Take = 1,
            RequireTotalCount = true
        };

        var result = await repository.GetManyAsync(options);

        // TotalCount is taken after the filter but before paging, so it counts both roles whose
        // code contains "Admin", while Take = 1 keeps only one. Sorted descending, "SysAdmin"
        // comes before "Admin".
        Assert.Equal(2, result.TotalCount);
        Assert.Equal("SysAdmin", Assert.Single(result.Data.Cast<Role>()).Code);

        // The filter reads as id > 1 and not code = SysAdmin. Take is still 1 from above, and this
        // call goes through the synchronous GetMany.
        options.Filter = new object[] { new object[] { "id", ">", 1 }, "and", new object[] { "!", new object[] { "code", "=", "SysAdmin" } } };
        options.Skip = 0;
        Assert.Equal("Customer", Assert.Single(repository.GetMany(options).Data.Cast<Role>()).Code);
    }

    [Fact]
    public async Task TenantRepository_KeepsTenantsApart()
    {
        using var scope = _factory.Services.CreateScope();
        var repository = Get<ITenantRepository<User>>(scope);

        Assert.Equal(new[] { "demo" }, (await repository.GetAllAsync(1)).Select(m => m.Code).ToArray());
        Assert.Null(await repository.GetSingleAsync(1, m => m.Code == "sa"));
        await Assert.ThrowsAnyAsync<Exception>(() => repository.GetAsync(1, -1));
        await Assert.ThrowsAnyAsync<Exception>(() => repository.RemoveAsync(1, -1));
        // Tenant 0 counts both users, and below it reads sa by id -1.
        Assert.Equal(2, repository.Count(0));

        // An update keeps the record's tenant, and a record of another tenant is not found.
        var sa = await repository.GetAsync(0, -1);
        Assert.ThrowsAny<Exception>(() => repository.UpdateFromContext(1, new User { Code = "sa" }, sa));
        await Assert.ThrowsAnyAsync<Exception>(() => repository.UpdateFromContextAsync(1, new User { Code = "sa" }, sa));
        var demo = await repository.UpdateFromContextAsync(-1, new User { Code = "demo" }, await repository.GetAsync(0, 1));
        // demo was updated with tenant -1 given, yet it keeps TenantId 1, and sa is still at -1
        // after both refused updates.
        Assert.Equal((-1, 1), (sa.TenantId, demo.TenantId));
    }

    [Fact]
    public void TokenService_PutsTheClaimsTheEndpointsRead()
    {
        using var scope = _factory.Services.CreateScope();
        var user = Get<IUserRepository>(scope).Login("demo", "CHANGE_ME");
        var data = Get<IMapper>(scope).Map<TokenDataDto>(user);

        var token = new JwtSecurityTokenHandler().ReadJwtToken(Get<ITokenService>(scope).BuildToken(data));

        Assert.Equal("1", token.Claims.First(m => m.Type == "TenantId").Value);
        Assert.Equal("1", token.Claims.First(m => m.Type == "UserId").Value);
        Assert.Equal("Admin", token.Claims.First(m => m.Type == ClaimTypes.Role).Value);
        Assert.Equal("demo", token.Claims.First(m => m.Type == ClaimTypes.Name).Value);
        // With an empty configuration, TokenService cannot build a token and throws
        // InvalidOperationException.
        Assert.Throws<InvalidOperationException>(() => new TokenService(new ConfigurationBuilder().Build()).BuildToken(data));
    }
}
