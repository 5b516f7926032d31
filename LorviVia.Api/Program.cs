/*
 * Starts the web API. It registers the SQLite-backed context, the mail settings, JWT bearer
 * authentication and the endpoint definitions, then applies pending migrations and adds the
 * authentication, authorization and endpoint middleware in that order.
 */
using System.Text;
using LorviVia.DataModels.Db;
using Microsoft.AspNetCore.Authentication.JwtBearer;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.IdentityModel.Tokens;
using MY.ApiCore.Data;
using MY.ApiCore.MinimalApi.Extensions;
using MY.ApiCore.Settings;

var builder = WebApplication.CreateBuilder(args);

// The migrations carry their own target models; there is no model snapshot to compare the current model with.
builder.Services.AddDbContext<Context, RalneViaDb>(options => options.UseSqlite(builder.Configuration.GetConnectionString("Default"))
    .ConfigureWarnings(warnings => warnings.Ignore(RelationalEventId.PendingModelChangesWarning)));
builder.Services.Configure<MailSettings>(builder.Configuration.GetSection(nameof(MailSettings)));

// The same TokenService settings that TokenService signs with.
var tokenSettings = builder.Configuration.GetSection("TokenService");
// Incoming tokens must carry the configured issuer and audience and be signed with a symmetric key
// made from the UTF-8 bytes of TokenService:Key. A missing Key throws when these options are
// built.
builder.Services.AddAuthentication(JwtBearerDefaults.AuthenticationScheme).AddJwtBearer(options =>
{
    options.TokenValidationParameters = new TokenValidationParameters
    {
        ValidIssuer = tokenSettings["Issuer"],
        ValidAudience = tokenSettings["Audience"],
        IssuerSigningKey = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(tokenSettings["Key"]!))
    };
});
builder.Services.AddAuthorization();
builder.Services.AddEndpointDefinitions(typeof(Context).Assembly, typeof(RalneViaDb).Assembly);

var app = builder.Build();

// The context is scoped, so migrations run in a scope of their own, and they finish before the app
// begins taking requests.
using (var scope = app.Services.CreateScope())
    scope.ServiceProvider.GetRequiredService<Context>().Database.Migrate();

// Authentication comes first so that the user is known when authorization checks run.
app.UseAuthentication();
app.UseAuthorization();
app.UseEndpointDefinitions();

app.Run();

public partial class Program;
