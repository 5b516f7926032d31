using System.Text.Json.Serialization;

namespace MY.Shared.DTOs;

/// <summary>
/// One menu element; ParentCode links it to its parent in the tree.
/// </summary>
public class MenuTreeReadDto : BaseDto
{
    [JsonPropertyName("parentCode")]
    public string ParentCode { get; set; }
    [JsonPropertyName("url")]
    public string Url { get; set; }
    [JsonPropertyName("icon")]
    public string Icon { get; set; }
    [JsonPropertyName("order")]
    public int Order { get; set; }
    [JsonPropertyName("childs")]
    public ICollection<MenuTreeReadDto> Childs { get; set; }
}
