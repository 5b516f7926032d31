#pragma warning disable CS0219
#nullable enable annotations
namespace LorviVia.Shared.Core
{
    public partial class JsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LorviVia.Shared.DTOs.AttachmentType> Create_AttachmentType(global::System.Text.Json.JsonSerializerOptions options, bool makeReadOnly)
        {
            global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LorviVia.Shared.DTOs.AttachmentType>? jsonTypeInfo = null;
            if (options.Converters.Count > 0)
            {
                if (GetRuntimeProvidedCustomConverter(options, typeof(global::LorviVia.Shared.DTOs.AttachmentType)) is { } customConverter)
                {
                    jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::LorviVia.Shared.DTOs.AttachmentType>(options, customConverter);
                }
            }

            if (jsonTypeInfo == null)
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::LorviVia.Shared.DTOs.AttachmentType>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetEnumConverter<global::LorviVia.Shared.DTOs.AttachmentType>(options));
            }

            if (makeReadOnly)
            {
                jsonTypeInfo.MakeReadOnly();
            }

            return jsonTypeInfo;
        }
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool> Boolean
        {
            get => _Boolean ??= Create_Boolean(Options, makeReadOnly: true);
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool> Create_Boolean(global::System.Text.Json.JsonSerializerOptions options, bool makeReadOnly)
        {
            global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool>? jsonTypeInfo = null;
            if (options.Converters.Count > 0)
            {
                if (GetRuntimeProvidedCustomConverter(options, typeof(bool)) is { } customConverter)
                {
                    jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<bool>(options, customConverter);
                }
            }

            if (jsonTypeInfo == null)
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<bool>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.BooleanConverter);
            }

            if (makeReadOnly)
            {
                jsonTypeInfo.MakeReadOnly();
            }

            return jsonTypeInfo;
        }
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LorviVia.Shared.DTOs.AttachmentDefinitionDto> AttachmentDefinitionDto
        {
            get => _AttachmentDefinitionDto ??= Create_AttachmentDefinitionDto(Options, makeReadOnly: true);
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LorviVia.Shared.DTOs.AttachmentDefinitionDto> Create_AttachmentDefinitionDto(global::System.Text.Json.JsonSerializerOptions options, bool makeReadOnly)
        {
            global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LorviVia.Shared.DTOs.AttachmentDefinitionDto>? jsonTypeInfo = null;
            if (options.Converters.Count > 0)
            {
                if (GetRuntimeProvidedCustomConverter(options, typeof(global::LorviVia.Shared.DTOs.AttachmentDefinitionDto)) is { } customConverter)
                {
                    jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::LorviVia.Shared.DTOs.AttachmentDefinitionDto>(options, customConverter);
                }
            }

            if (jsonTypeInfo == null)
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::LorviVia.Shared.DTOs.AttachmentDefinitionDto> objectInfo = new()
                {
                    ObjectCreator = static () => new global::LorviVia.Shared.DTOs.AttachmentDefinitionDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => AttachmentDefinitionDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    NumberHandling = global::System.Text.Json.Serialization.JsonNumberHandling.Strict,
                    SerializeHandler = AttachmentDefinitionDtoSerializeHandler
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::LorviVia.Shared.DTOs.AttachmentDefinitionDto>(options, objectInfo);
            }

            if (makeReadOnly)
            {
                jsonTypeInfo.MakeReadOnly();
            }

            return jsonTypeInfo;
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] AttachmentDefinitionDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[7];

            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::LorviVia.Shared.DTOs.AttachmentType> info0 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::LorviVia.Shared.DTOs.AttachmentDefinitionDto),
                Converter = null,
                Getter = static obj => ((global::LorviVia.Shared.DTOs.AttachmentDefinitionDto)obj).AttachmentType,
                Setter = static (obj, value) => ((global::LorviVia.Shared.DTOs.AttachmentDefinitionDto)obj).AttachmentType = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AttachmentType",
                JsonPropertyName = null
            };

            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::LorviVia.Shared.DTOs.AttachmentType>(options, info0);

            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool> info1 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::LorviVia.Shared.DTOs.AttachmentDefinitionDto),
                Converter = null,
                Getter = static obj => ((global::LorviVia.Shared.DTOs.AttachmentDefinitionDto)obj).IsRequired,
                Setter = static (obj, value) => ((global::LorviVia.Shared.DTOs.AttachmentDefinitionDto)obj).IsRequired = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsRequired",
                JsonPropertyName = null
            };

            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info1);

            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool> info2 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::LorviVia.Shared.DTOs.AttachmentDefinitionDto),
                Converter = null,
                Getter = static obj => ((global::LorviVia.Shared.DTOs.AttachmentDefinitionDto)obj).IsMultiple,
                Setter = static (obj, value) => ((global::LorviVia.Shared.DTOs.AttachmentDefinitionDto)obj).IsMultiple = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsMultiple",
                JsonPropertyName = null
            };

            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info2);

            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool> info3 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::LorviVia.Shared.DTOs.AttachmentDefinitionDto),
                Converter = null,
                Getter = static obj => ((global::LorviVia.Shared.DTOs.AttachmentDefinitionDto)obj).IsMerged,
                Setter = static (obj, value) => ((global::LorviVia.Shared.DTOs.AttachmentDefinitionDto)obj).IsMerged = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsMerged",
                JsonPropertyName = null
            };

            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info3);

            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int?> info4 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::MY.Shared.DTOs.BaseDto),
                Converter = null,
                Getter = static obj => ((global::MY.Shared.DTOs.BaseDto)obj).Id,
                Setter = static (obj, value) => ((global::MY.Shared.DTOs.BaseDto)obj).Id = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = "id"
            };

            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int?>(options, info4);

            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?> info5 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::MY.Shared.DTOs.BaseDto),
                Converter = null,
                Getter = static obj => ((global::MY.Shared.DTOs.BaseDto)obj).Code,
                Setter = static (obj, value) => ((global::MY.Shared.DTOs.BaseDto)obj).Code = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Code",
                JsonPropertyName = "code"
            };

            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info5);

            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?> info6 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::MY.Shared.DTOs.BaseDto),
                Converter = null,
                Getter = static obj => ((global::MY.Shared.DTOs.BaseDto)obj).Info,
                Setter = static (obj, value) => ((global::MY.Shared.DTOs.BaseDto)obj).Info = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Info",
                JsonPropertyName = "info"
            };

            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info6);

            return properties;
        }

        private void AttachmentDefinitionDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::LorviVia.Shared.DTOs.AttachmentDefinitionDto? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WritePropertyName(PropName_AttachmentType);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.AttachmentType, Default.AttachmentType);
            writer.WriteBoolean(PropName_IsRequired, value.IsRequired);
            writer.WriteBoolean(PropName_IsMultiple, value.IsMultiple);
            writer.WriteBoolean(PropName_IsMerged, value.IsMerged);
            writer.WritePropertyName(PropName_id);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.Id, Default.NullableInt32);
            writer.WriteString(PropName_code, value.Code);
            writer.WriteString(PropName_info, value.Info);
            writer.WriteEndObject();
        }
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IEnumerable<global::LorviVia.Shared.DTOs.AttachmentDefinitionDto>> IEnumerableAttachmentDefinitionDto
        {
            get => _IEnumerableAttachmentDefinitionDto ??= Create_IEnumerableAttachmentDefinitionDto(Options, makeReadOnly: true);
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IEnumerable<global::LorviVia.Shared.DTOs.AttachmentDefinitionDto>> Create_IEnumerableAttachmentDefinitionDto(global::System.Text.Json.JsonSerializerOptions options, bool makeReadOnly)
        {
            global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IEnumerable<global::LorviVia.Shared.DTOs.AttachmentDefinitionDto>>? jsonTypeInfo = null;
            if (options.Converters.Count > 0)
            {
                if (GetRuntimeProvidedCustomConverter(options, typeof(global::System.Collections.Generic.IEnumerable<global::LorviVia.Shared.DTOs.AttachmentDefinitionDto>)) is { } customConverter)
                {
                    jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::System.Collections.Generic.IEnumerable<global::LorviVia.Shared.DTOs.AttachmentDefinitionDto>>(options, customConverter);
                }
            }

            if (jsonTypeInfo == null)
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.IEnumerable<global::LorviVia.Shared.DTOs.AttachmentDefinitionDto>> collectionInfo = new()
                {
                    ObjectCreator = null,
                    NumberHandling = global::System.Text.Json.Serialization.JsonNumberHandling.Strict,
                    SerializeHandler = IEnumerableAttachmentDefinitionDtoSerializeHandler
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateIEnumerableInfo<global::System.Collections.Generic.IEnumerable<global::LorviVia.Shared.DTOs.AttachmentDefinitionDto>, global::LorviVia.Shared.DTOs.AttachmentDefinitionDto>(options, collectionInfo);
            }

            if (makeReadOnly)
            {
                jsonTypeInfo.MakeReadOnly();
            }

            return jsonTypeInfo;
        }

        private void IEnumerableAttachmentDefinitionDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.IEnumerable<global::LorviVia.Shared.DTOs.AttachmentDefinitionDto>? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();
            foreach (global::LorviVia.Shared.DTOs.AttachmentDefinitionDto? element in value)
            {
                AttachmentDefinitionDtoSerializeHandler(writer, element);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LorviVia.Shared.DTOs.AttachmentDto> AttachmentDto
        {
            get => _AttachmentDto ??= Create_AttachmentDto(Options, makeReadOnly: true);
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LorviVia.Shared.DTOs.AttachmentDto> Create_AttachmentDto(global::System.Text.Json.JsonSerializerOptions options, bool makeReadOnly)
        {
            global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LorviVia.Shared.DTOs.AttachmentDto>? jsonTypeInfo = null;
            if (options.Converters.Count > 0)
            {
                if (GetRuntimeProvidedCustomConverter(options, typeof(global::LorviVia.Shared.DTOs.AttachmentDto)) is { } customConverter)
                {
                    jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::LorviVia.Shared.DTOs.AttachmentDto>(options, customConverter);
                }
            }

            if (jsonTypeInfo == null)
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::LorviVia.Shared.DTOs.AttachmentDto> objectInfo = new()
                {
                    ObjectCreator = static () => new global::LorviVia.Shared.DTOs.AttachmentDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => AttachmentDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    NumberHandling = global::System.Text.Json.Serialization.JsonNumberHandling.Strict,
                    SerializeHandler = AttachmentDtoSerializeHandler
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::LorviVia.Shared.DTOs.AttachmentDto>(options, objectInfo);
            }

            if (makeReadOnly)
            {
                jsonTypeInfo.MakeReadOnly();
            }

            return jsonTypeInfo;
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] AttachmentDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[4];

            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int> info0 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::LorviVia.Shared.DTOs.AttachmentDto),
                Converter = null,
                Getter = static obj => ((global::LorviVia.Shared.DTOs.AttachmentDto)obj).SubscriptionFormId,
                Setter = static (obj, value) => ((global::LorviVia.Shared.DTOs.AttachmentDto)obj).SubscriptionFormId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "SubscriptionFormId",
                JsonPropertyName = null
            };

            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info0);

            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int?> info1 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::MY.Shared.DTOs.BaseDto),
                Converter = null,
                Getter = static obj => ((global::MY.Shared.DTOs.BaseDto)obj).Id,
                Setter = static (obj, value) => ((global::MY.Shared.DTOs.BaseDto)obj).Id = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = "id"
            };

            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int?>(options, info1);

            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?> info2 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::MY.Shared.DTOs.BaseDto),
                Converter = null,
                Getter = static obj => ((global::MY.Shared.DTOs.BaseDto)obj).Code,
                Setter = static (obj, value) => ((global::MY.Shared.DTOs.BaseDto)obj).Code = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Code",
                JsonPropertyName = "code"
            };

            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info2);

            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?> info3 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::MY.Shared.DTOs.BaseDto),
                Converter = null,
                Getter = static obj => ((global::MY.Shared.DTOs.BaseDto)obj).Info,
                Setter = static (obj, value) => ((global::MY.Shared.DTOs.BaseDto)obj).Info = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Info",
                JsonPropertyName = "info"
            };

            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info3);

            return properties;
        }

        private void AttachmentDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::LorviVia.Shared.DTOs.AttachmentDto? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteNumber(PropName_SubscriptionFormId, value.SubscriptionFormId);
            writer.WritePropertyName(PropName_id);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.Id, Default.NullableInt32);
            writer.WriteString(PropName_code, value.Code);
            writer.WriteString(PropName_info, value.Info);
            writer.WriteEndObject();
        }
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LorviVia.Shared.DTOs.Coordinate> Coordinate
        {
            get => _Coordinate ??= Create_Coordinate(Options, makeReadOnly: true);
        }

    }
}
