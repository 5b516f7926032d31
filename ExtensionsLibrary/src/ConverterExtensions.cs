/*
 * Converts loosely typed input (strings, boxed objects, chars, streams and byte arrays) into typed
 * values, Base64 text and JSON. Most numeric, boolean and date helpers return a caller-supplied
 * default instead of throwing. String overloads check for null or empty, then call the type's
 * TryParse with the current culture. Object overloads call the matching Convert method and turn
 * any exception into the default. ConvertTo<T> is the generic route used by the nullable helpers
 * and by claim lookups. JSON goes through System.Text.Json for ToJson, FromJson and the byte-array
 * pair, and through Json.NET with one shared settings object for ToNewtonsoftJson.
 */
using System.Globalization;
using System.Text.Json;
using System.Text;
using System.Text.Json.Serialization;
using Newtonsoft.Json;
using JsonSerializer = System.Text.Json.JsonSerializer;

namespace ExtensionsLibrary
{
    public static class ConverterExtensions
    {
        #region Type Converter Methods

        public static byte ToByte(this string value, byte defaultValue = 0)
        {
            // Null and "" skip parsing; out-of-range text such as "300" fails TryParse and also
            // yields defaultValue.
            if (!string.IsNullOrEmpty(value))
            {
                if (!byte.TryParse(value, out var result)) return defaultValue;

                return result;
            }

            return defaultValue;
        }

        public static byte ToByte(this object value, byte defaultValue = 0)
        {
            try
            {
                // Convert.ToByte(null) returns 0 rather than throwing, so a null object gives 0,
                // not defaultValue; a non-numeric string object throws FormatException and falls
                // to the catch.
                return Convert.ToByte(value);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Same pattern as ToByte(string): null, empty, unparsable or overflowing text all return
        /// defaultValue, and parsing follows the current culture.
        /// </summary>
        public static int ToInt32(this string value, int defaultValue = 0)
        {
            if (!string.IsNullOrEmpty(value))
            {
                if (!int.TryParse(value, out var result)) return defaultValue;

                return result;
            }

            return defaultValue;
        }

        public static int ToInt32(this object value, int defaultValue = 0)
        {
            try
            {
                return Convert.ToInt32(value);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Only a single decimal digit converts: '7' gives 7, while 'a' or '-' makes int.Parse
        /// throw, so defaultValue is returned.
        /// </summary>
        public static int ToInt32(this char value, int defaultValue = 0)
        {
            try
            {
                return int.Parse(value.ToString());
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        public static long ToInt64(this string value, long defaultValue = 0)
        {
            if (!string.IsNullOrEmpty(value))
            {
                if (!long.TryParse(value, out var result)) return defaultValue;

                return result;
            }

           return  defaultValue;
        }

        public static long ToInt64(this object value, long defaultValue = 0)
        {
            try
            {
                return Convert.ToInt64(value);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        public static long ToLong(this string value, long defaultValue = 0)
        {
            // Because value is statically a string, this binds to the string overload of ToInt64,
            // not the object one.
            return value.ToInt64(defaultValue);
        }

        public static long ToLong(this object value, long defaultValue = 0)
        {
            // Binds to the object overload of ToInt64, so Convert.ToInt64 rules apply, including
            // null giving 0.
            return value.ToInt64(defaultValue);
        }

        public static short ToShort(this string value, short defaultValue = 0)
        {
            if (!string.IsNullOrEmpty(value))
            {
                if (!short.TryParse(value, out var result)) return defaultValue;
                return result;
            }

            return defaultValue;
        }

        public static short ToShort(this object value, short defaultValue = 0)
        {
            try
            {
                return Convert.ToInt16(value);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        public static float ToFloat(this string value, float defaultValue = 0F)
        {
            if (!string.IsNullOrEmpty(value))
            {
                // Parsing uses the current culture, so "1.5" may fail or read differently where
                // ',' is the decimal separator; see FixNumberSeperator and FixDecimalSeperator.
                if (!float.TryParse(value, out var result)) return defaultValue;
                return result;
            }

            return defaultValue;
        }

        public static float ToFloat(this object value, float defaultValue = 0F)
        {
            try
            {
                return Convert.ToSingle(value);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// The 0F default is a float literal that widens to a double 0.
        /// </summary>
        public static double ToDouble(this string value, double defaultValue = 0F)
        {
            if (!string.IsNullOrEmpty(value))
            {
                if (!double.TryParse(value, out var result)) return defaultValue;
                return result;
            }

            return defaultValue;
        }

        public static double ToDouble(this object value, double defaultValue = 0F)
        {
            try
            {
                return Convert.ToDouble(value);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        public static decimal ToDecimal(this string value, decimal defaultValue = 0M)
        {
            if (!string.IsNullOrEmpty(value))
            {
                if (!decimal.TryParse(value, out var result)) return defaultValue;
                return result;
            }

            return defaultValue;
        }

        public static decimal ToDecimal(this object value, decimal defaultValue = 0M)
        {
            try
            {
                return Convert.ToDecimal(value);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Rounds half to even, the Math.Round default: 2.0005 becomes 2.000 and 2.0015 becomes
        /// 2.002 with decimals = 3. Decimals outside 0 to 28 make Math.Round throw, and the catch
        /// then returns value unrounded.
        /// </summary>
        public static decimal WithPrecision(this decimal value, int decimals = 3)
        {
            try
            {
                return Math.Round(value, decimals);
            }
            catch (Exception)
            {
                return value;
            }
        }

        public static sbyte ToSbyte(this string value, sbyte defaultValue = 0)
        {
            if (!string.IsNullOrEmpty(value))
            {
                if (!sbyte.TryParse(value, out var result)) return defaultValue;
                return result;
            }

            return defaultValue;
        }

        public static sbyte ToSbyte(this object value, sbyte defaultValue = 0)
        {
            try
            {
                return Convert.ToSByte(value);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        public static ushort ToUshort(this string value, ushort defaultValue = 0)
        {
            if (!string.IsNullOrEmpty(value))
            {
                if (!ushort.TryParse(value, out var result)) return defaultValue;
                return result;
            }

            return defaultValue;
        }

        public static ushort ToUshort(this object value, ushort defaultValue = 0)
        {
            try
            {
                return Convert.ToUInt16(value);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        public static uint ToUInt32(this string value, uint defaultValue = 0)
        {
            if (!string.IsNullOrEmpty(value))
            {
                if (!uint.TryParse(value, out var result)) return defaultValue;
                return result;
            }

            return defaultValue;
        }

        public static uint ToUInt32(this object value, uint defaultValue = 0)
        {
            try
            {
                return Convert.ToUInt32(value);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        public static ulong ToUInt64(this string value, ulong defaultValue = 0)
        {
            if (!string.IsNullOrEmpty(value))
            {
                if (!ulong.TryParse(value, out var result)) return defaultValue;
                return result;
            }

            return defaultValue;
        }

        public static ulong ToUInt64(this object value, ulong defaultValue = 0)
        {
            try
            {
                return Convert.ToUInt64(value);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        public static bool ToBoolean(this string value, bool defaultValue = false)
        {
            if (!string.IsNullOrEmpty(value))
            {
                if (!bool.TryParse(value, out var result)) return defaultValue;

                return result;
            }

            return defaultValue;
        }
        public static bool ToBoolean(this object value, bool defaultValue = false)
        {
            try
            {
                return Convert.ToBoolean(value);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        public static DateTime ToDateTime(this string value, DateTime defaultValue = default)
        {
            if (!string.IsNullOrEmpty(value))
            {
                if (!DateTime.TryParse(value, out var result)) return defaultValue;

                // SpecifyKind relabels the parsed value as Local without shifting its ticks, so
                // "2020-01-01 10:00" stays 10:00 whatever Kind the parse produced.
                return DateTime.SpecifyKind(result, DateTimeKind.Local);
            }

            return defaultValue;
        }

        public static DateTime ToDateTime(this object value, DateTime defaultValue = default)
        {
            try
            {
                // Convert.ToDateTime(null) yields DateTime.MinValue rather than throwing, so a
                // null object returns MinValue marked Local, not defaultValue.
                return DateTime.SpecifyKind(Convert.ToDateTime(value), DateTimeKind.Local);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// For a Nullable target the underlying type drives the conversion and the result is
        /// rewrapped; any failure, including a null or non-IConvertible value, returns
        /// defaultValue, which for int? is null.
        /// </summary>
        public static T ConvertTo<T>(this object? value, T defaultValue = default)
        {
            var nullType = Nullable.GetUnderlyingType(typeof(T));

            if (nullType != null)
            {
                try
                {
                    // Example: "12" with T = int? gives nullType int, ChangeType produces 12, and
                    // the Nullable<int> built below unboxes as 12. A null value makes ChangeType
                    // throw for a value type, so the catch returns defaultValue.
                    var convertedValue = Convert.ChangeType(value, nullType);
                    return (T)Activator.CreateInstance(typeof(Nullable<>).MakeGenericType(nullType), convertedValue);
                }
                catch (Exception)
                {
                    return defaultValue;
                }
            }
            else
            {
                try
                {
                    // When the IsNullOrEmpty check holds, defaultValue is returned without calling
                    // ChangeType. Otherwise "42" to int gives 42, and "abc" throws
                    // FormatException, which the catch maps to defaultValue.
                    return value.IsNullOrEmpty() ? defaultValue : (T)Convert.ChangeType(value, typeof(T));
                }
                catch (Exception)
                {
                    return defaultValue;
                }
            }
        }

        public static int? ToNullableInt32(this object value)
        {
            // Unparsable or null input gives null here, because the default for int? is null.
            return value.ConvertTo<int?>();
        }

        public static double? ToNullableDouble(this object value)
        {
            return value.ConvertTo<double?>();
        }

        public static float? ToNullableFloat(this object value)
        {
            return value.ConvertTo<float?>();
        }

        public static DateTime? ToNullableDateTime(this object value)
        {
            try
            {
                // DBNull, as returned for database nulls, maps to null. A null value makes Equals
                // throw NullReferenceException, which the bare catch also turns into null.
                return value.Equals(DBNull.Value) ? null : DateTime.SpecifyKind(Convert.ToDateTime(value), DateTimeKind.Local);
            }
            catch
            {
                return null;
            }
        }

        public static string ToSafeString(this object value, string defaultVal = "")
        {
            try
            {
                // Both null and DBNull count as missing and return defaultVal; any exception from
                // the object's ToString also returns defaultVal.
                if (value == null || value.Equals(DBNull.Value))
                    return defaultVal;
                return value.ToString();
            }
            catch (Exception)
            {
                return defaultVal;
            }

        }

        public static bool IsNullOrValue<T>(this Nullable<T> value, T valueToCheck = default) where T : struct, IEquatable<T>
        {
            // A null value is replaced by valueToCheck, so null always returns true. For example,
            // (int?)0 with the default valueToCheck is true, and (int?)5 is false.
            var val = value ?? valueToCheck;
            return val.Equals(valueToCheck);
        }

        public static string FixNumberSeperator(this string value)
        {
            // Every '.' and every ',' becomes the current culture's decimal separator. Under a
            // culture using ',', "3.5" becomes "3,5" before culture-aware parsing.
            return value.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
        }
        public static string FixDecimalSeperator(this string value)
        {
            // Turns "3,5" into "3.5", the form expected when parsing with a '.' separator.
            return value.Replace(",", ".");
        }

        public static string FromBase64(this string value)
        {
            // Convert.FromBase64String throws FormatException on text that is not valid Base64;
            // bytes are decoded with ArrayExtensions.DefaultEncoding, the same encoding
            // ToBase64(string) uses, so the pair round-trips.
            return ArrayExtensions.DefaultEncoding.GetString(Convert.FromBase64String(value));
        }

        public static string ToBase64(this string value)
        {
            return Convert.ToBase64String(ArrayExtensions.DefaultEncoding.GetBytes(value));
        }

        public static string ToBase64(this byte[] value)
        {
            return Convert.ToBase64String(value);
        }

        public static string ToBase64(this System.IO.MemoryStream stream)
        {
            // Rewinds the stream so a caller reading it afterwards starts at the beginning;
            // ToArray copies the whole buffer.
            stream.Seek(0, System.IO.SeekOrigin.Begin);

            return stream.ToArray().ToBase64();
        }

        public static string ToBase64(this System.IO.Stream stream)
        {
            byte[] bytes;

            using (var memoryStream = new System.IO.MemoryStream())
            {
                // Seeking requires a seekable stream; a non-seekable one throws
                // NotSupportedException here. The rewind makes the copy include content before the
                // current position.
                stream.Seek(0, System.IO.SeekOrigin.Begin);
                stream.CopyTo(memoryStream);
                bytes = memoryStream.ToArray();
            }

            return bytes.ToBase64();
        }

        public static string GetString(this System.IO.Stream stream)
        {
            stream.Seek(0, System.IO.SeekOrigin.Begin);
            // Disposing the StreamReader also closes the passed stream, so callers cannot use it
            // after this returns.
            using (var reader = new System.IO.StreamReader(stream))
                return reader.ReadToEnd();
        }

        public static System.IO.MemoryStream ? GetStream(this string Value)
        {
            if (!string.IsNullOrEmpty(Value))
            {
                // ASCII encoding turns any non-ASCII character into '?', so text such as accented
                // letters does not survive a round trip.
                System.IO.MemoryStream stream = new System.IO.MemoryStream(Encoding.ASCII.GetBytes(Value));
                stream.Seek(0, System.IO.SeekOrigin.Begin);
                return stream;
            }
            else
            {
                // Null or empty input throws instead of returning an empty stream.
                throw new Exception("Boş string Stream'e dönüştürülemez.");
            }
        }

        public static byte[] ToByteArray(this object data)
        {
            using (var m = new MemoryStream())
            {
                using (var writer = new BinaryWriter(m, Encoding.UTF8, false))
                {
                    // BinaryWriter.Write(string) writes a 7-bit-encoded length prefix followed by
                    // the UTF-8 bytes of the JSON text. FromByteArray's ReadString relies on that
                    // prefix. Default System.Text.Json options apply here, not the cycle-ignoring
                    // options ToJson uses.
                    writer.Write(JsonSerializer.Serialize(data));
                    return m.ToArray();
                }
            }
        }

        public static T FromByteArray<T>(this byte[] buffer)
        {
            using (var m = new MemoryStream(buffer))
            {
                using (BinaryReader Reader = new BinaryReader(m, Encoding.UTF8, false))
                {
                    // Reads one length-prefixed string and deserializes it, so the buffer must
                    // come from ToByteArray or use the same layout.
                    return Reader.ReadString().FromJson<T>();
                }
            }
        }

        public static string ToJson(this object item)
        {
            // IgnoreCycles writes null in place of a reference that would loop back to an object
            // already being serialized, instead of throwing.
            var options = new JsonSerializerOptions() { ReferenceHandler = ReferenceHandler.IgnoreCycles };
            return JsonSerializer.Serialize(item,options);
        }

        public static T? FromJson<T>(this string json)
        {
            // Default options match property names case-sensitively, and the JSON literal "null"
            // yields default(T).
            return JsonSerializer.Deserialize<T>(json);
        }

        public static object? FromJson(this string json, Type returnType)
        {
            return JsonSerializer.Deserialize(json, returnType);
        }


        /// <summary>
        /// Shared by every ToNewtonsoftJson call. TypeNameHandling.All embeds $type names and
        /// PreserveReferencesHandling.Objects adds $id/$ref markers. Null and default-valued
        /// members such as 0 or false are omitted.
        /// </summary>
        private static readonly JsonSerializerSettings _jsonSerializerSettings = new JsonSerializerSettings
        {
            Formatting = Formatting.None,
            NullValueHandling = NullValueHandling.Ignore,
            DefaultValueHandling = DefaultValueHandling.Ignore,
            MissingMemberHandling = MissingMemberHandling.Ignore,
            PreserveReferencesHandling = PreserveReferencesHandling.Objects,
            TypeNameAssemblyFormatHandling = TypeNameAssemblyFormatHandling.Simple,
            TypeNameHandling = TypeNameHandling.All
        };

        public static string ToNewtonsoftJson(this object item)
        {
            return JsonConvert.SerializeObject(item, _jsonSerializerSettings);
        }

        public static T? FromNewtonsoftJson<T>(this string json)
        {
            // It does not pass _jsonSerializerSettings, so Json.NET's default settings govern how
            // the JSON is read.
            return JsonConvert.DeserializeObject<T>(json);
        }

        public static object? FromNewtonsoftJson(this string json, Type returnType)
        {
            return JsonConvert.DeserializeObject(json, returnType);
        } 
        #endregion
    }
}
