#nullable enable
#pragma warning disable CS8019

using DevExtreme.AspNet.Data.ResponseModel;
using LorviVia.Shared.DTOs;
using System.Collections;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace LorviVia.Shared.Core
{
    // CLASS: JsonContext
    // Extends: JsonSerializerContext
    // Implements: IJsonTypeInfoResolver

    [System.Text.Json.Serialization.JsonSerializable(typeof(LoadResult))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(CityDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(AttachmentDefinitionDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.IEnumerable<AttachmentDefinitionDto>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(AttachmentDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Coordinate))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(ErrorDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(SubscriptionFormDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(TaxOfficeDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(TownDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(UploadedFile))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(MY.Shared.DTOs.AuthenticationDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(MY.Shared.DTOs.UserCreateDto))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(MY.Shared.DTOs.UserReadDto))]
    public partial class JsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
    }
}
