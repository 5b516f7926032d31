#nullable enable
#pragma warning disable CS8019

using DevExtreme.AspNet.Data.ResponseModel;
using LorviVia.Shared.DTOs;
using System.Collections;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace LorviVia.Shared.Core
{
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
    [JsonSerializable(typeof(MY.Shared.DTOs.AuthenticationDto))]
    [JsonSerializable(typeof(MY.Shared.DTOs.UserCreateDto))]
    [JsonSerializable(typeof(MY.Shared.DTOs.UserReadDto))]
    public partial class JsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
    }
}
