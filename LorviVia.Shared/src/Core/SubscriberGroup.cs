/*
 * Subscriber groups, industry or business, with uppercase Turkish descriptions.
 */
using System.ComponentModel.DataAnnotations;

namespace LorviVia.Shared.Core;

public enum SubscriberGroup
{
    [Display(Description = "SANAYİ")]
    Industry,
    [Display(Description = "TİCARETHANE")]
    Business
}
