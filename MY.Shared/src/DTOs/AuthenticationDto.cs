using System.Text.Json.Serialization;

namespace MY.Shared.DTOs;

/// <summary>
/// The answer to a successful login: the bearer token and the user it was made for.
/// </summary>
public class AuthenticationDto
{
    [JsonPropertyName("token")]
    public string Token { get; set; }
    [JsonPropertyName("userName")]
    public string UserName { get; set; }
}
