/*
 * Energy resource kinds; currently only solar, with a Turkish description.
 */
using System.ComponentModel.DataAnnotations;

namespace LorviVia.Shared.Core;

public enum ResourceType
{
    [Display(Description = "Güneş")]
    Sun
}
