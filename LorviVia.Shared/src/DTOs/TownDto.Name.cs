/*
 * Town data carrying only a name of up to 100 characters.
 */
using System.ComponentModel.DataAnnotations;
using MY.Shared.DTOs;

namespace LorviVia.Shared.DTOs;
public partial class TownDto : BaseDto
{
    [MaxLength(100)]
    public string? Name { get; set; }
}
