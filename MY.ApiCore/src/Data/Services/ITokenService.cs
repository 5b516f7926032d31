/*
 * Contract that builds a token string from a TokenDataDto.
 */
using MY.ApiCore.DTOs;

namespace MY.ApiCore.Data.Services
{
    public interface ITokenService
    {
        string BuildToken(TokenDataDto user);
    }
}
