/*
 * Whether a subscriber is a natural (real) or legal person.
 */
using System.ComponentModel.DataAnnotations;

namespace LorviVia.Shared.Core;

public enum SubscriberType
{
    [Display(Description = "Gerçek")]
    Real,
    [Display(Description = "Tüzel")]
    Legal
}
