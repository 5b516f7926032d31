/*
 * Describes one attachment kind by AttachmentType and three flags, all false by default.
 */
using MY.Shared.DTOs;

namespace LorviVia.Shared.DTOs;

public partial class AttachmentDefinitionDto : BaseDto
{
    public Core.AttachmentType AttachmentType { get; set; }
    public bool IsRequired { get; set; }
    public bool IsMultiple { get; set; }
    public bool IsMerged { get; set; }
}
