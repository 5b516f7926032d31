using System.Text;
using Microsoft.AspNetCore.Authentication.JwtBearer;
using Microsoft.EntityFrameworkCore;
using Microsoft.IdentityModel.Tokens;
using MY.ApiCore.Data;
using MY.ApiCore.MinimalApi.Extensions;
using MY.ApiCore.Settings;

var builder = WebApplication.CreateBuilder(args);

builder.Services.AddDbContext<Context>(options => options.UseSqlite(builder.Configuration.GetConnectionString("Default")));
builder.Services.Configure<MailSettings>(builder.Configuration.GetSection(nameof(MailSettings)));

// The same TokenService settings that TokenService signs with.
var tokenSettings = builder.Configuration.GetSection("TokenService");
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
builder.Services.AddEndpointDefinitions(typeof(Context).Assembly);

var app = builder.Build();

using (var scope = app.Services.CreateScope())
    scope.ServiceProvider.GetRequiredService<Context>().Database.EnsureCreated();

app.UseAuthentication();
app.UseAuthorization();
app.UseEndpointDefinitions();

app.Run();

public partial class Program;
