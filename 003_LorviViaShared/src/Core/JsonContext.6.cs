using System.Collections.Generic;
using System.Text.Json.Serialization;
using DevExtreme.AspNet.Data.ResponseModel;
using LorviVia.Shared.DTOs;
using MY.Shared.DTOs;

namespace LorviVia.Shared.Core;

[JsonSerializable(typeof(LoadResult))]
[JsonSerializable(typeof(CityDto))]
[JsonSerializable(typeof(AttachmentDefinitionDto))]
[JsonSerializable(typeof(IEnumerable<AttachmentDefinitionDto>))]
[JsonSerializable(typeof(AttachmentDto))]
[JsonSerializable(typeof(Coordinate))]
[JsonSerializable(typeof(ErrorDto))]
[JsonSerializable(typeof(SubscriptionFormDto))]
[JsonSerializable(typeof(TaxOfficeDto))]
[JsonSerializable(typeof(TownDto))]
[JsonSerializable(typeof(UploadedFile))]
[JsonSerializable(typeof(AuthenticationDto))]
[JsonSerializable(typeof(UserCreateDto))]
[JsonSerializable(typeof(UserReadDto))]
public partial class JsonContext : JsonSerializerContext
{
}
