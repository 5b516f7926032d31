using System.Text.Json.Serialization;

namespace LorviVia.Shared.Core;

[JsonSerializable(typeof(DevExtreme.AspNet.Data.ResponseModel.LoadResult))]
[JsonSerializable(typeof(LorviVia.Shared.DTOs.CityDto))]
[JsonSerializable(typeof(LorviVia.Shared.DTOs.AttachmentDefinitionDto))]
[JsonSerializable(typeof(System.Collections.Generic.IEnumerable<LorviVia.Shared.DTOs.AttachmentDefinitionDto>))]
[JsonSerializable(typeof(LorviVia.Shared.DTOs.AttachmentDto))]
[JsonSerializable(typeof(LorviVia.Shared.DTOs.Coordinate))]
[JsonSerializable(typeof(LorviVia.Shared.DTOs.ErrorDto))]
[JsonSerializable(typeof(LorviVia.Shared.DTOs.SubscriptionFormDto))]
[JsonSerializable(typeof(LorviVia.Shared.DTOs.TaxOfficeDto))]
[JsonSerializable(typeof(LorviVia.Shared.DTOs.TownDto))]
[JsonSerializable(typeof(LorviVia.Shared.DTOs.UploadedFile))]
[JsonSerializable(typeof(MY.Shared.DTOs.AuthenticationDto))]
[JsonSerializable(typeof(MY.Shared.DTOs.UserCreateDto))]
[JsonSerializable(typeof(MY.Shared.DTOs.UserReadDto))]
public partial class JsonContext : JsonSerializerContext
{
}
