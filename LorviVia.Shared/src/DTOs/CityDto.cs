using MY.Shared.DTOs;

namespace LorviVia.Shared.DTOs;

/// <summary>
/// City lookup entry; its own fields are in CityDto.Properties.cs.
/// </summary>
public partial class CityDto : BaseDto
{
}
