/*
 * Menu entry that adds integer role values and a visibility flag to the base fields; the roles are
 * serialized under the JSON name userAuthorities.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MY.Shared.DTOs;


public class MenuElementDto : BaseDto
{
    [JsonPropertyName("userAuthorities")]
    public IEnumerable<int> UserRoles { get; set; }
    [JsonPropertyName("isVisible")]
    public bool IsVisible { get; set; }
}
