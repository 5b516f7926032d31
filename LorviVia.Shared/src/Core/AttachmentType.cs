/*
 * Whether an attachment was uploaded (value 0) or generated (value 1).
 */
namespace LorviVia.Shared.Core;

public enum AttachmentType
{
    Uploaded,
    Generated,
}
