/*
 * Boots the real program for tests against a throwaway SQLite file, and offers a helper that
 * returns an HTTP client already signed in as a given user.
 */
using System.Net.Http.Headers;
using System.Net.Http.Json;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.Configuration;
using MY.Shared.DTOs;

namespace LorviVia.Tests;

/// <summary>
/// The real program on a temporary SQLite file of its own.
/// </summary>
public class ProgramFactory : WebApplicationFactory<Program>
{
    /// <summary>
    /// A new file name per factory instance keeps test runs from sharing a database.
    /// </summary>
    private readonly string _file = Path.Combine(Path.GetTempPath(), $"lorvivia-{Guid.NewGuid():N}.db");

    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        builder.ConfigureAppConfiguration((_, config) => config.AddInMemoryCollection(new Dictionary<string, string>
        {
            ["ConnectionStrings:Default"] = $"Data Source={_file};Pooling=False"
        }));
    }

    public async Task<HttpClient> LoginAsync(string userName, string password = "CHANGE_ME")
    {
        var client = CreateClient();
        var response = await client.PostAsJsonAsync("/api/Authentication", new LoginDto { UserName = userName, Password = password });
        // A failed login throws here, before any token is read.
        response.EnsureSuccessStatusCode();
        var token = (await response.Content.ReadFromJsonAsync<AuthenticationDto>()).Token;
        // Only this new client carries the token; each call returns a separate client.
        client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
        return client;
    }

    protected override void Dispose(bool disposing)
    {
        // The host shuts down first, so the file is no longer in use when deleted.
        base.Dispose(disposing);
        File.Delete(_file);
    }
}
