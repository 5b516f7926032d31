/*
 * Where a facility is installed: on a roof, on a facade or on land.
 */
using System.ComponentModel.DataAnnotations;

namespace LorviVia.Shared.Core;

public enum FacilityLocation
{
    [Display(Description = "Çatı")]
    Roof,
    [Display(Description = "Cephe")]
    Front,
    [Display(Description = "Arazi")]
    Land
}
