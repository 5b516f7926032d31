using MY.Shared.DTOs;

namespace LorviVia.Shared.DTOs;

/// <summary>
/// City lookup entry; all its fields come from BaseDto.
/// </summary>
public partial class CityDto : BaseDto
{
}
