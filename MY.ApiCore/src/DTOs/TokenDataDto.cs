namespace MY.ApiCore.DTOs;

/// <summary>
/// What TokenService puts in a token, mapped from the signed-in user.
/// </summary>
public record TokenDataDto(string UserName, string Password, int TenantId, string Role, int UserId);
