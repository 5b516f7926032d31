/*
 * Builds a signed JWT that carries the caller's tenant, user id, name and role. Its lifetime,
 * signing key, issuer and audience come from the TokenService configuration section.
 * BaseController reads the TenantId, UserId and name claims back on later requests.
 */
using System;
using System.Text;
using System.IdentityModel.Tokens.Jwt;
using Microsoft.IdentityModel.Tokens;
using Microsoft.Extensions.Configuration;
using System.Security.Claims;
using MY.ApiCore.Data.Services;
using MY.ApiCore.DTOs;

namespace MY.ApiCore.Data.Concretes
{
    public class TokenService:ITokenService
    {
        readonly IConfiguration _configuration;

        public TokenService(IConfiguration configuration)
        {
            _configuration = configuration;
        }

        public virtual string BuildToken(TokenDataDto tokenData)
        {
            // TenantId and UserId are written as decimal strings, and NameIdentifier gets a new
            // Guid each time, so two tokens for the same user always differ.
            Claim[] claims = {
                new Claim("TenantId", $"{tokenData.TenantId}"),
                new Claim(ClaimTypes.Name, tokenData.UserName),
                new Claim(ClaimTypes.Role, tokenData.Role),
                new Claim("UserId", $"{tokenData.UserId}"),
                new Claim(ClaimTypes.NameIdentifier, Guid.NewGuid().ToString())
            };

            // The lifetime falls back to 10 hours 30 minutes when unset. The key has no fallback,
            // so a missing key stops token creation with an exception.
            TimeSpan expiryDuration = _configuration.GetValue<TimeSpan>("TokenService:ExpiryDuration", new TimeSpan(10, 30, 0));
            string key = _configuration.GetValue<string>("TokenService:Key") ?? throw new InvalidOperationException("TokenService:Key is not configured.");
            string issuer = _configuration.GetValue<string>("TokenService:Issuer", "www.issuer.example");
            string audience =  _configuration.GetValue<string>("TokenService:Audience", "https://localhost:5001");

            // The UTF-8 bytes of the key string are the HMAC-SHA256 secret, so any validator needs
            // the identical key string.
            SigningCredentials credentials = new SigningCredentials(
                new SymmetricSecurityKey(Encoding.UTF8.GetBytes(key)),
                SecurityAlgorithms.HmacSha256Signature);

            // Expiry is local time now plus the duration: a token issued at 09:00 with the default
            // expires at 19:30.
            JwtSecurityToken securityToken = new JwtSecurityToken(
                issuer: issuer,
                audience: audience,
                claims: claims,
                notBefore: null,
                expires: DateTime.Now.Add(expiryDuration),
                signingCredentials: credentials
            );

            return new JwtSecurityTokenHandler().WriteToken(securityToken);
        }
    }
}
