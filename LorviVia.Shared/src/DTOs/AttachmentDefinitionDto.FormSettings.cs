/*
 * Adds form settings to the attachment definition DTO. Editable and IsForm default to true. Two
 * dictionaries hold a flag for each ApplicationType: whether multiple files are allowed and
 * whether the attachment is required. Both dictionaries are excluded from JSON.
 */
using MY.Shared.DTOs;
using System.ComponentModel;
using System.Text.Json.Serialization;
using LorviVia.Shared.Core;

namespace LorviVia.Shared.DTOs;

public partial class AttachmentDefinitionDto : BaseDto
{
    [Description("Değiştirilebilir mi?")]
    public bool Editable { get; set; } = true;

    /// <summary>
    /// Seeded with every ApplicationType key set to false. OrderBy sorts by enum value, so the keys
    /// go in as M51C (0), M111 (1), M51H (2). If a caller replaces the dictionary and leaves out a
    /// key, looking up that key throws KeyNotFoundException.
    /// </summary>
    [Description("Uygulama tiplerine göre dosya ekleme durumu")]
    [JsonIgnore]
    public Dictionary<ApplicationType, bool> MultipleState { get; set; } = new(new KeyValuePair<ApplicationType, bool>[]
    {
        new (Core.ApplicationType.M51C, false),
        new (Core.ApplicationType.M51H, false),
        new (Core.ApplicationType.M111, false)
    }.OrderBy(c => c.Key));

    /// <summary>
    /// Seeded the same way as MultipleState, with every type starting as not required. It is also
    /// left out of System.Text.Json output.
    /// </summary>
    [Description("Uygulama tiplerine göre dosya ekleme durumu")]
    [JsonIgnore]
    public Dictionary<ApplicationType, bool> RequiredState { get; set; } = new(new KeyValuePair<ApplicationType, bool>[]
    {
        new (Core.ApplicationType.M51C, false),
        new (Core.ApplicationType.M51H, false),
        new (Core.ApplicationType.M111, false)
    }.OrderBy(c => c.Key));

    [Description("Uygulam formuna eklenmek mi?")]
    public bool IsForm { get; set; } = true;
}
