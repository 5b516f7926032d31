#pragma warning disable CS0219 // Variable is assigned but its value is never used
#pragma warning disable CA1810 // Initialize all static fields inline
#pragma warning disable CS9113 // Parameter is unread.
#pragma warning disable IDE0059 // Value assigned to symbol is never used

namespace LorviVia.Shared.Core
{
    public partial class JsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] UploadedFilePropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // There are three entries, one per serialized property of UploadedFile, and their
            // index order matches the write order in the serialize handler.
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[3];

            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool> info0 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::LorviVia.Shared.DTOs.UploadedFile),
                Converter = null,
                Getter = static obj => ((global::LorviVia.Shared.DTOs.UploadedFile)obj).IsSigned,
                Setter = static (obj, value) => ((global::LorviVia.Shared.DTOs.UploadedFile)obj).IsSigned = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "IsSigned",
                JsonPropertyName = null
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info0);

            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<byte[]> info1 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::LorviVia.Shared.DTOs.UploadedFile),
                Converter = null,
                Getter = static obj => ((global::LorviVia.Shared.DTOs.UploadedFile)obj).Data,
                Setter = static (obj, value) => ((global::LorviVia.Shared.DTOs.UploadedFile)obj).Data = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Data",
                JsonPropertyName = null
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<byte[]>(options, info1);

            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?> info2 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::LorviVia.Shared.DTOs.UploadedFile),
                Converter = null,
                Getter = static obj => ((global::LorviVia.Shared.DTOs.UploadedFile)obj).FileType,
                Setter = static (obj, value) => ((global::LorviVia.Shared.DTOs.UploadedFile)obj).FileType = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "FileType",
                JsonPropertyName = null
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info2);

            return properties;
        }

        /// <summary>
        /// This is the fast path used when the options allow it. It writes the properties in a
        /// fixed order with precomputed names, so any change to the property metadata has to be
        /// reflected here by hand to keep the output the same.
        /// </summary>
        private void UploadedFileSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::LorviVia.Shared.DTOs.UploadedFile? value)
        {
            // A null instance is written as the JSON literal null rather than an empty object.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // The names used here are unchanged from the C# property names, because no
            // JsonPropertyName was set for UploadedFile, unlike the camelCase names used by the
            // other DTOs.
            writer.WriteBoolean(PropName_IsSigned, value.IsSigned);
            // WriteBase64String encodes the byte array as one Base64 JSON string, so a 3-byte
            // payload becomes a 4-character string; the matching reader must decode Base64 rather
            // than expect a numeric array.
            writer.WriteBase64String(PropName_Data, value.Data);
            writer.WriteString(PropName_FileType, value.FileType);

            writer.WriteEndObject();
        }
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MY.Shared.DTOs.AuthenticationDto> AuthenticationDto
        {
            // The metadata is built on first access and cached in the field. Two threads racing
            // here can each build an instance, and only one of them is kept; since both come from
            // the same options, either result is equivalent.
            get => _AuthenticationDto ??= Create_AuthenticationDto(Options, makeReadOnly: true);
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MY.Shared.DTOs.AuthenticationDto> Create_AuthenticationDto(global::System.Text.Json.JsonSerializerOptions options, bool makeReadOnly)
        {
            global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MY.Shared.DTOs.AuthenticationDto> objectInfo;
            global::System.Text.Json.Serialization.JsonConverter? customConverter;
            // A converter registered on the options for this exact type takes precedence over the
            // property-based contract. The Count check skips the lookup entirely when no
            // converters are registered, which is the common case.
            if (options.Converters.Count > 0 && (customConverter = GetRuntimeProvidedCustomConverter(options, typeof(global::MY.Shared.DTOs.AuthenticationDto))) != null)
            {
                // On this path the type is handled as an opaque value by the custom converter, so
                // the property metadata and the fast serialize handler below are never used for
                // it.
                objectInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::MY.Shared.DTOs.AuthenticationDto>(options, customConverter);
            }
            else
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::MY.Shared.DTOs.AuthenticationDto> objectInfoInit = new()
                {
                    ObjectCreator = static () => new global::MY.Shared.DTOs.AuthenticationDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => AuthenticationDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    NumberHandling = global::System.Text.Json.Serialization.JsonNumberHandling.Strict,
                    SerializeHandler = AuthenticationDtoSerializeHandler
                };

                // The property initializer above is a lambda, so the property array is built only
                // when the metadata is first needed, not at the point this call is made.
                objectInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::MY.Shared.DTOs.AuthenticationDto>(options, objectInfoInit);
            }

            // Metadata handed out through the public property is always frozen so that shared,
            // cached instances cannot be changed after first use; callers that pass false get a
            // copy they may still adjust.
            if (makeReadOnly)
            {
                objectInfo.MakeReadOnly();
            }
            return objectInfo;
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] AuthenticationDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // There are two entries, Token and UserName, both with camelCase wire names.
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[2];

            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?> info0 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MY.Shared.DTOs.AuthenticationDto),
                Converter = null,
                Getter = static obj => ((global::MY.Shared.DTOs.AuthenticationDto)obj).Token,
                Setter = static (obj, value) => ((global::MY.Shared.DTOs.AuthenticationDto)obj).Token = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Token",
                JsonPropertyName = "token"
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info0);

            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?> info1 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MY.Shared.DTOs.AuthenticationDto),
                Converter = null,
                Getter = static obj => ((global::MY.Shared.DTOs.AuthenticationDto)obj).UserName,
                Setter = static (obj, value) => ((global::MY.Shared.DTOs.AuthenticationDto)obj).UserName = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "UserName",
                JsonPropertyName = "userName"
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info1);

            return properties;
        }

        private void AuthenticationDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::MY.Shared.DTOs.AuthenticationDto? value)
        {
            // A null instance becomes JSON null, and no object braces are written.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // A null Token is written as JSON null by WriteString, not as an empty string.
            writer.WriteString(PropName_token, value.Token);
            writer.WriteString(PropName_userName, value.UserName);

            writer.WriteEndObject();
        }
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MY.Shared.DTOs.UserCreateDto> UserCreateDto
        {
            // Lazily built and cached in the same way as the other type properties, using the
            // context's own options.
            get => _UserCreateDto ??= Create_UserCreateDto(Options, makeReadOnly: true);
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MY.Shared.DTOs.UserCreateDto> Create_UserCreateDto(global::System.Text.Json.JsonSerializerOptions options, bool makeReadOnly)
        {
            global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MY.Shared.DTOs.UserCreateDto> objectInfo;
            global::System.Text.Json.Serialization.JsonConverter? customConverter;
            // The same converter-override rule applies here: a runtime converter for UserCreateDto
            // replaces the generated object contract.
            if (options.Converters.Count > 0 && (customConverter = GetRuntimeProvidedCustomConverter(options, typeof(global::MY.Shared.DTOs.UserCreateDto))) != null)
            {
                objectInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::MY.Shared.DTOs.UserCreateDto>(options, customConverter);
            }
            else
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::MY.Shared.DTOs.UserCreateDto> objectInfoInit = new()
                {
                    ObjectCreator = static () => new global::MY.Shared.DTOs.UserCreateDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => UserCreateDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    NumberHandling = global::System.Text.Json.Serialization.JsonNumberHandling.Strict,
                    SerializeHandler = UserCreateDtoSerializeHandler
                };

                objectInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::MY.Shared.DTOs.UserCreateDto>(options, objectInfoInit);
            }

            if (makeReadOnly)
            {
                objectInfo.MakeReadOnly();
            }
            return objectInfo;
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] UserCreateDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // There are seven slots: four properties declared on UserCreateDto and three inherited
            // from BaseDto. The array length must match the number of entries filled below.
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[7];

            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?> info0 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MY.Shared.DTOs.UserCreateDto),
                Converter = null,
                Getter = static obj => ((global::MY.Shared.DTOs.UserCreateDto)obj).Email,
                Setter = static (obj, value) => ((global::MY.Shared.DTOs.UserCreateDto)obj).Email = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Email",
                JsonPropertyName = "email"
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info0);

            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?> info1 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MY.Shared.DTOs.UserCreateDto),
                Converter = null,
                Getter = static obj => ((global::MY.Shared.DTOs.UserCreateDto)obj).Password,
                Setter = static (obj, value) => ((global::MY.Shared.DTOs.UserCreateDto)obj).Password = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Password",
                JsonPropertyName = "password"
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info1);

            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?> info2 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MY.Shared.DTOs.UserCreateDto),
                Converter = null,
                Getter = static obj => ((global::MY.Shared.DTOs.UserCreateDto)obj).PhoneNo,
                Setter = static (obj, value) => ((global::MY.Shared.DTOs.UserCreateDto)obj).PhoneNo = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "PhoneNo",
                JsonPropertyName = "phoneNo"
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info2);

            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int> info3 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::MY.Shared.DTOs.UserCreateDto),
                Converter = null,
                Getter = static obj => ((global::MY.Shared.DTOs.UserCreateDto)obj).RoleId,
                Setter = static (obj, value) => ((global::MY.Shared.DTOs.UserCreateDto)obj).RoleId = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "RoleId",
                JsonPropertyName = "roleId"
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info3);

            // The remaining entries come from BaseDto and are marked virtual, so the getter and
            // setter cast to the base type, and overrides in derived types are reached through
            // virtual dispatch.
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int?> info4 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = true,
                DeclaringType = typeof(global::MY.Shared.DTOs.BaseDto),
                Converter = null,
                Getter = static obj => ((global::MY.Shared.DTOs.BaseDto)obj).Id,
                Setter = static (obj, value) => ((global::MY.Shared.DTOs.BaseDto)obj).Id = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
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
                Setter = static (obj, value) => ((global::MY.Shared.DTOs.BaseDto)obj).Code = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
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
                Setter = static (obj, value) => ((global::MY.Shared.DTOs.BaseDto)obj).Info = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Info",
                JsonPropertyName = "info"
            };
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info6);

            return properties;
        }

        private void UserCreateDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::MY.Shared.DTOs.UserCreateDto? value)
        {
            // A null instance becomes JSON null, and no object braces are written.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteString(PropName_email, value.Email);
            // The password is serialized in plain form just like every other string property on
            // this DTO.
            writer.WriteString(PropName_password, value.Password);
            writer.WriteString(PropName_phoneNo, value.PhoneNo);
            // RoleId is a non-nullable int, so it is written directly as a number; with Strict
            // number handling it is never quoted, and reading a quoted number for it is rejected.
            writer.WriteNumber(PropName_roleId, value.RoleId);
            // The property name has to be written on its own first, because the Serialize call
            // that follows writes only the value.
            writer.WritePropertyName(PropName_id);
            // Id is an int? declared on the base type, so it goes through the shared NullableInt32
            // metadata on the default context instead of WriteNumber, which lets a null Id be
            // written as JSON null.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.Id, JsonContext.Default.NullableInt32);
            writer.WriteString(PropName_code, value.Code);
            writer.WriteString(PropName_info, value.Info);

            writer.WriteEndObject();
        }
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MY.Shared.DTOs.UserReadDto> UserReadDto
        {
            // Lazily built and cached in the same way as the other type properties, using the
            // context's own options.
            get => _UserReadDto ??= Create_UserReadDto(Options, makeReadOnly: true);
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MY.Shared.DTOs.UserReadDto> Create_UserReadDto(global::System.Text.Json.JsonSerializerOptions options, bool makeReadOnly)
        {
            global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::MY.Shared.DTOs.UserReadDto> objectInfo;
            global::System.Text.Json.Serialization.JsonConverter? customConverter;
            // The same converter-override rule applies here: a runtime converter for UserReadDto
            // replaces the generated object contract.
            if (options.Converters.Count > 0 && (customConverter = GetRuntimeProvidedCustomConverter(options, typeof(global::MY.Shared.DTOs.UserReadDto))) != null)
            {
                objectInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::MY.Shared.DTOs.UserReadDto>(options, customConverter);
            }
            else
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::MY.Shared.DTOs.UserReadDto> objectInfoInit = new()
                {
                    ObjectCreator = static () => new global::MY.Shared.DTOs.UserReadDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => UserReadDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    NumberHandling = global::System.Text.Json.Serialization.JsonNumberHandling.Strict,
                    SerializeHandler = UserReadDtoSerializeHandler
                };

                objectInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::MY.Shared.DTOs.UserReadDto>(options, objectInfoInit);
            }

            if (makeReadOnly)
            {
                objectInfo.MakeReadOnly();
            }
            return objectInfo;
        }
    }
}
