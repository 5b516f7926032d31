/*
 * Approval state of a record. AwaitingApproval is declared first, so it is the default value.
 */
using System.ComponentModel.DataAnnotations;

namespace LorviVia.Shared.Core;

public enum ConfirmStatus
{
    [Display(Description = "Onay Bekliyor")]
    AwaitingApproval,
    [Display(Description = "Onaylandı")]
    Approved,
    [Display(Description = "İptal Edildi")]
    Cancelled,
    [Display(Description = "Reddedildi")]
    Declined
}
