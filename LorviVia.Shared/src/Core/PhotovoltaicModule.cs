/*
 * Photovoltaic module construction: thin film or organic, polycrystalline, single crystal, or
 * other. Each has a Turkish Display description.
 */
using System.ComponentModel.DataAnnotations;

namespace LorviVia.Shared.Core;

public enum PhotovoltaicModule
{
    [Display(Description = "İnce film veya organik yapılı")]
    ThinFilm,
    [Display(Description = "Çok kristalli yapı")]
    Polycrystalline,
    [Display(Description = "Tek kristalli yapı")]
    SingleCrystal,
    [Display(Description = "Diğer")]
    Other
}
