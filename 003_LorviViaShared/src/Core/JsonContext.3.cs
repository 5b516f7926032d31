#region

using System.Collections.Generic;
using System.Text.Json.Serialization;
using DevExtreme.AspNet.Data.ResponseModel;
using LorviVia.Shared.DTOs;
using MY.Shared.DTOs;

#endregion

namespace LorviVia.Shared.Core;

[JsonSerializable(typeof(IEnumerable<AttachmentDefinitionDto>))]
// DTOs
[JsonSerializable(typeof(AttachmentDefinitionDto))]
[JsonSerializable(typeof(CityDto))]
[JsonSerializable(typeof(SubscriptionFormDto))]
[JsonSerializable(typeof(TaxOfficeDto))]
[JsonSerializable(typeof(Coordinate))]
[JsonSerializable(typeof(TownDto))]
[JsonSerializable(typeof(ErrorDto))]
[JsonSerializable(typeof(AttachmentDto))]
[JsonSerializable(typeof(UploadedFile))]
// DevExtreme Data Layer
[JsonSerializable(typeof(LoadResult))]
// My Backbone
[JsonSerializable(typeof(UserCreateDto))]
[JsonSerializable(typeof(UserReadDto))]
[JsonSerializable(typeof(AuthenticationDto))]
public partial class JsonContext : JsonSerializerContext
{
}
