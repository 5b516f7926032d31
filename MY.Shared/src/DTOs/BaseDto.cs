/*
 * Base shape for the DTOs: a nullable integer id, a code and an info text, each with a lowercase
 * JSON name.
 */
using ExtensionsLibrary;
using System.Text.Json.Serialization;

namespace MY.Shared.DTOs;

public abstract class BaseDto
{
    [JsonPropertyName("id")]
    public virtual int? Id { get; set; }
    [JsonPropertyName("code")]
    public virtual string Code { get; set; }
    [JsonPropertyName("info")]
    public virtual string Info { get; set; }
    /// <summary>
    /// Returns the text that the ToJson extension produces for this object.
    /// </summary>
    public override string ToString()
    {
        return this.ToJson();
    }
}
