/*
 * Attachment record holding only a SubscriptionFormId, which is 0 until set.
 */
using MY.Shared.DTOs;

namespace LorviVia.Shared.DTOs;

public class AttachmentDto : BaseDto
{
    public int SubscriptionFormId { get; set; }
}
