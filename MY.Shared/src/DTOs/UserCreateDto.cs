using System.Text.Json.Serialization;

namespace MY.Shared.DTOs;

/// <summary>
/// A new user: Code is the login name and Info the full name.
/// </summary>
public class UserCreateDto : BaseDto
{
    [JsonPropertyName("email")]
    public string Email { get; set; }
    [JsonPropertyName("phoneNo")]
    public string PhoneNo { get; set; }
    [JsonPropertyName("roleId")]
    public int RoleId { get; set; }
    [JsonPropertyName("password")]
    public string Password { get; set; }
}
