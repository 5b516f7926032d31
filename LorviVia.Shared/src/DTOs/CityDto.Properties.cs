/*
 * City data with a name, a short code of up to 6 characters and an optional town list.
 */
using System.ComponentModel.DataAnnotations;
using MY.Shared.DTOs;

namespace LorviVia.Shared.DTOs;

public partial class CityDto : BaseDto
{
    [MaxLength(100)]
    public string? Name { get; set; }
    [MaxLength(6)]
    public string? CityId { get; set; }
    public virtual ICollection<TownDto>? Towns { get; set; }
}
