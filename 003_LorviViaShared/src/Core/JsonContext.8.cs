using LorviVia.Shared.DTOs;
using System.Text.Json.Serialization;

namespace LorviVia.Shared.Core;

[JsonSerializable(typeof(MY.Shared.DTOs.AuthenticationDto))]
[JsonSerializable(typeof(MY.Shared.DTOs.UserCreateDto))]
[JsonSerializable(typeof(MY.Shared.DTOs.UserReadDto))]
[JsonSerializable(typeof(DevExtreme.AspNet.Data.ResponseModel.LoadResult))]
[JsonSerializable(typeof(CityDto))]
[JsonSerializable(typeof(TownDto))]
[JsonSerializable(typeof(TaxOfficeDto))]
[JsonSerializable(typeof(AttachmentDefinitionDto))]
[JsonSerializable(typeof(IEnumerable<AttachmentDefinitionDto>))]
[JsonSerializable(typeof(AttachmentDto))]
[JsonSerializable(typeof(UploadedFile))]
[JsonSerializable(typeof(Coordinate))]
[JsonSerializable(typeof(ErrorDto))]
[JsonSerializable(typeof(SubscriptionFormDto))]
public partial class JsonContext : JsonSerializerContext
{
}
