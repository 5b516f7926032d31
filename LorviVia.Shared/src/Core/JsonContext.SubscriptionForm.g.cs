#pragma warning disable 0162
#nullable disable annotations

namespace LorviVia.Shared.Core
{
    using global::DevExtreme.AspNet.Data.ResponseModel;
    using global::LorviVia.Shared.DTOs;
    using global::MY.Shared.DTOs;
    using global::System;
    using global::System.Runtime.CompilerServices;
    using global::System.Text.Encodings.Web;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;

    public partial class JsonContext : JsonSerializerContext
    {
        private JsonTypeInfo<global::System.Collections.Generic.IEnumerable<global::LorviVia.Shared.DTOs.Coordinate>> Create_IEnumerableCoordinate(JsonSerializerOptions options, bool makeReadOnly)
        {
            JsonTypeInfo<global::System.Collections.Generic.IEnumerable<global::LorviVia.Shared.DTOs.Coordinate>> objectInfo;
            JsonConverter converter;
            // A converter registered on the options for this exact type takes precedence over the
            // generated collection metadata, so runtime customization still works; the Count check
            // skips the lookup when none are registered.
            if (options.Converters.Count > 0 && (converter = GetRuntimeProvidedCustomConverter(options, typeof(global::System.Collections.Generic.IEnumerable<global::LorviVia.Shared.DTOs.Coordinate>))) != null)
            {
                objectInfo = JsonMetadataServices.CreateValueInfo<global::System.Collections.Generic.IEnumerable<global::LorviVia.Shared.DTOs.Coordinate>>(options, converter);
            }
            else
            {
                // ObjectCreator is null because an interface type cannot be instantiated, so this
                // metadata only supports writing, not populating a new collection on read.
                JsonCollectionInfoValues<global::System.Collections.Generic.IEnumerable<global::LorviVia.Shared.DTOs.Coordinate>> collectionInfo = new()
                {
                    ObjectCreator = null,
                    NumberHandling = default,
                    SerializeHandler = IEnumerableCoordinateSerializeHandler
                };

                objectInfo = JsonMetadataServices.CreateIEnumerableInfo<global::System.Collections.Generic.IEnumerable<global::LorviVia.Shared.DTOs.Coordinate>, global::LorviVia.Shared.DTOs.Coordinate>(
                    options,
                    collectionInfo);
            }

            if (makeReadOnly)
            {
                objectInfo.MakeReadOnly();
            }
            return objectInfo;
        }

        /// <summary>
        /// Fast-path writer used when options allow it; it bypasses converters, so each element
        /// goes straight to the Coordinate handler rather than through any custom Coordinate
        /// converter.
        /// </summary>
        private void IEnumerableCoordinateSerializeHandler(Utf8JsonWriter writer, global::System.Collections.Generic.IEnumerable<global::LorviVia.Shared.DTOs.Coordinate>? value)
        {
            // A null sequence is written as JSON null, not as an empty array.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartArray();

            // The sequence is enumerated exactly once here; a lazily evaluated source will run its
            // query at write time.
            foreach (global::LorviVia.Shared.DTOs.Coordinate element in value)
            {
                CoordinateSerializeHandler(writer, element);
            }

            writer.WriteEndArray();
        }

        public JsonTypeInfo<global::LorviVia.Shared.DTOs.SubscriptionFormDto> SubscriptionFormDto
        {
            // Lazily created and cached; concurrent first calls may each build an instance, and
            // the last assignment wins, which is harmless because both are equivalent and
            // read-only.
            get => _SubscriptionFormDto ?? (_SubscriptionFormDto = Create_SubscriptionFormDto(Options, makeReadOnly: true));
        }

        private JsonTypeInfo<global::LorviVia.Shared.DTOs.SubscriptionFormDto> Create_SubscriptionFormDto(JsonSerializerOptions options, bool makeReadOnly)
        {
            JsonTypeInfo<global::LorviVia.Shared.DTOs.SubscriptionFormDto> objectInfo;
            JsonConverter? customConverter;

            if (options.Converters.Count > 0 && (customConverter = GetRuntimeProvidedCustomConverter(options, typeof(global::LorviVia.Shared.DTOs.SubscriptionFormDto))) != null)
            {
                objectInfo = JsonMetadataServices.CreateValueInfo<global::LorviVia.Shared.DTOs.SubscriptionFormDto>(options, customConverter);
            }
            else
            {
                JsonObjectInfoValues<global::LorviVia.Shared.DTOs.SubscriptionFormDto> objectInfoInit = new()
                {
                    ObjectCreator = () => new global::LorviVia.Shared.DTOs.SubscriptionFormDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => SubscriptionFormDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    NumberHandling = default,
                    SerializeHandler = SubscriptionFormDtoSerializeHandler
                };

                objectInfo = JsonMetadataServices.CreateObjectInfo<global::LorviVia.Shared.DTOs.SubscriptionFormDto>(options, objectInfoInit);
            }

            // Once read-only, the metadata can no longer be modified, which is required before it
            // is shared through the cached property.
            if (makeReadOnly)
            {
                objectInfo.MakeReadOnly();
            }
            return objectInfo;
        }
    }
}
#pragma warning restore 0162
