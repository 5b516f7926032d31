/*
 * Tax office lookup entry whose City is plain text, empty by default.
 */
using MY.Shared.DTOs;

namespace LorviVia.Shared.DTOs;

public partial class TaxOfficeDto : BaseDto
{
    public string City { get; set; } = string.Empty;
}
