/*
 * Town lookup entry holding its city's id, code and info; CityCode and CityInfo start null.
 */
using MY.Shared.DTOs;
using System.Text.Json.Serialization;

namespace LorviVia.Shared.DTOs;

public partial class TownDto : BaseDto
{
    [JsonPropertyName("cityId")]
    public int CityId { get; set; }

    [JsonPropertyName("cityCode")]
    public string CityCode { get; set; }

    [JsonPropertyName("cityInfo")]
    public string CityInfo { get; set; }
}
