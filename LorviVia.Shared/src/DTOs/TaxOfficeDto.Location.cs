/*
 * Tax office linked to a required city id, an optional town id and a name.
 */
using System.ComponentModel.DataAnnotations;
using MY.Shared.DTOs;

namespace LorviVia.Shared.DTOs;
public partial class TaxOfficeDto : BaseDto
{
    public int CityId { get; set; }
    public int? TownId { get; set; }

    [MaxLength(100)]
    public string? Name { get; set; }
}
