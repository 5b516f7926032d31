/*
 * Helpers that map enum members to display text and back, list them while skipping members marked
 * with EnumHiddenAttribute, and convert between flags values and sequences. GetDescription reads
 * the DisplayAttribute Description of a member; GetEnumData uses it to fill EnumData records, and
 * ToEnumFromDescription does the reverse lookup. The listing and flags methods cast values to int,
 * so they rely on enums whose underlying type is int.
 */
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace ExtensionsLibrary
{
    /// <summary>
    /// Marks an enum field to be left out by GetVisibleValues and GetEnumData.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class EnumHiddenAttribute : Attribute
    {
    }

    /// <summary>
    /// DisplayName falls back to Name only when Description is null; GetEnumData always fills
    /// Description, since GetDescription falls back to the member name. FullDescription has no
    /// space before the parenthesis, and a null Description gives "Name()".
    /// </summary>
    public class EnumData
    {
        /// <summary>
        /// Kod değer
        /// </summary>
        public int Value { get; set; }

        /// <summary>
        /// İstemci tarafı gönderilen değer
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Ekranda gösterilen değer
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Ekranda gösterilen değer (Description yoksa name gösterilir)
        /// </summary>
        public string DisplayName => Description ?? Name;

        /// <summary>
        /// 'Name (Description' şeklinde döner
        /// </summary>
        public string FullDescription => Name + "(" + Description +")";
    }
    
    public static class EnumExtensions
    {
        /// <summary>
        /// returns enum member display name
        /// </summary>
        /// <param name="GenericEnum"></param>
        /// <returns></returns>
        public static string GetDescription(this Enum GenericEnum)
        {
            // A value that is not a single named member (combined flags or an undefined number)
            // finds no member here, so its ToString text is returned.
            var memberInfo = GenericEnum.GetType().GetMember(GenericEnum.ToString());
            if (memberInfo != null && memberInfo.Length > 0)
            {
                var attributes = memberInfo[0].GetCustomAttributes(typeof(DisplayAttribute), false);
                if (attributes != null && attributes.Count() > 0)
                {
                    // Only the Description property of DisplayAttribute is used; an empty
                    // Description also falls back to the member name.
                    if (attributes.ElementAt(0) is DisplayAttribute descriptionAttribute && !string.IsNullOrEmpty(descriptionAttribute.Description))
                        return descriptionAttribute.Description;
                }
            }

            return GenericEnum.ToString();
        }

        /// <summary>
        /// gets the enum element based on display name
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="description">display value of the enum</param>
        /// <param name="defaultValue">default enum value codes returns if no enum entry matches the description</param>
        /// <returns></returns>
        public static T ToEnumFromDescription<T>(this string description, T defaultValue = default)
          where T : Enum
        {
            var fields = typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static);
            foreach (var field in fields)
            {
                var attribute = field.GetCustomAttribute<DisplayAttribute>();
                // Fields are checked in declaration order: first the Display description, then the
                // field name. Both matches are exact and case-sensitive, and the first field that
                // matches either way wins.
                if (attribute != null && attribute.Description == description)
                    return (T)field.GetValue(null);

                if (field.Name == description)
                    return (T)field.GetValue(null);
            }

            return defaultValue;
        }
        public static T ToEnum<T>(this string value)
        {
            // Matching is case-insensitive, and numeric strings are accepted. An unknown name
            // throws, and so does a T that is not an enum.
            return (T)Enum.Parse(typeof(T), value, true);
        }

        /// <summary>
        /// returns visible enum members 
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="enumType"></param>
        /// <returns></returns>
        public static IEnumerable<T> GetVisibleValues<T>(this System.Type enumType) where T : Enum
        {
            // The query runs lazily on enumeration. enumType is not checked against T, and
            // unboxing the value to int throws for enums with another underlying type.
            return enumType.GetFields(BindingFlags.Public | BindingFlags.Static)
                     .Where(m => m.GetCustomAttribute<EnumHiddenAttribute>() == null)
                     .Select(m => (int)m.GetValue(null))
                     .Cast<T>();
        }

        /// <summary>
        /// distincts the given enum
        /// </summary>
        /// <param name="enumType"></param>
        /// <returns></returns>
        public static IEnumerable<EnumData> GetEnumData(this Type enumType)
        {
            // Uses Enum as T with no excluded values, so every non-hidden member is returned.
            return GetEnumData<Enum>(enumType);
        }

        /// <summary>
        /// distincts the given enum with allowed filters
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="enumType"></param>
        /// <param name="exceptedValues"></param>
        /// <returns></returns>
        public static IEnumerable<EnumData> GetEnumData<T>(this Type enumType, params T[] exceptedValues) where T : Enum
        {
            var fields = enumType.GetFields(BindingFlags.Public | BindingFlags.Static)
                                 .Where(m => m.GetCustomAttribute<EnumHiddenAttribute>() == null);

            // An iterator, so nothing runs, not even argument checks, until the result is
            // enumerated.
            foreach (var field in fields)
            {
                var enumValue = field.GetValue(null);
                // Excluded values are compared by boxed enum equality, so an excluded value must
                // be of the same enum type to match.
                if (!exceptedValues.Contains((T)enumValue))
                {
                    var value = (int)enumValue;
                    var name = field.Name;
                    // Rebuilding the enum from its int always yields an Enum, so GetDescription
                    // always supplies the text here.
                    var description = Enum.ToObject(enumType, value) is Enum e ? e.GetDescription() : null;
                    yield return new EnumData
                        { Value = value, Name = name, Description = description };
                }
            }
        }

        /// <summary>
        /// converts the flags enum values to enumerable
        /// Ex. Status.Enabled | Status.Visible -> Status.Enabled, Status.Visible
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="flags"></param>
        /// <returns></returns>
        public static IEnumerable<T> FlagsToEnumerable<T>(this T flags) where T : Enum
        {
            foreach (var value in System.Enum.GetValues(typeof(T)).Cast<T>())
            {
                // The zero member is skipped because HasFlag of zero is always true. A combined
                // member such as ReadWrite = Read | Write is also yielded when all its bits are
                // set, so ReadWrite gives Read, Write and ReadWrite in GetValues order.
                if (Convert.ToInt64(value) != 0 && flags.HasFlag(value))
                {
                    yield return value;
                }
            }
        }

        /// <summary>
        /// converts the enumerable values to single flags enum
        /// Ex. Status.Enabled, Status.Visible -> Status.Enabled | Status.Visible
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="values"></param>
        /// <returns></returns>
        public static T EnumerableToFlags<T>(this IEnumerable<T> values) where T : Enum
        {
            // The values are ORed as ints through dynamic binding, starting from the zero value:
            // Enabled = 1 and Visible = 4 give 5, and an empty sequence gives the default (0).
            return values.Aggregate(default(T), (p, n) => (T)(dynamic)((int)(dynamic)p | (int)(dynamic)n));
        }
    }
}
