/*
 * Wrappers around DbDataReader that turn lookup and read failures into fallback values. A column
 * name becomes an ordinal via GetOrdinalSafe, which yields -1 when missing, and the ordinal
 * overloads then catch the failure that -1 or a bad cast raises and return the caller's default.
 */
using System.Data.Common;

namespace ExtensionsLibrary;

public static class DbExtensions
{
    /// <summary>
    /// Any exception from GetOrdinal, including an unknown column name, becomes -1.
    /// </summary>
    public static int GetOrdinalSafe(this DbDataReader reader, string name)
    {
        try
        {
            return reader.GetOrdinal(name);
        }
        catch
        {
            return -1;
        }
    }

    /// <summary>
    /// Names are tried in the order given, and the first one found wins; an empty list gives -1.
    /// </summary>
    public static int GetFirstOrdinalSafe(this DbDataReader reader, params string[] names)
    {
        foreach (var name in names)
        {
            var ordinal = GetOrdinalSafe(reader, name);
            if (ordinal != -1)
            {
                return ordinal;
            }
        }

        return -1;
    }

    public static object GetValueSafe(this DbDataReader reader, string name, object defaultVal = null)
    {
        var ordinal = GetOrdinalSafe(reader, name);
        return GetValueSafe(reader, ordinal, defaultVal);
    }

    public static object GetValueSafe(this DbDataReader reader, int ordinal, object defaultVal = null)
    {
        try
        {
            // A database null comes back as DBNull.Value, not as defaultVal; only an exception,
            // such as ordinal -1, yields the default.
            return reader.GetValue(ordinal);
        }
        catch
        {
            return defaultVal;
        }
    }

    public static T GetValueSafe<T>(this DbDataReader reader, string name, T defaultVal = default) where T : struct
    {
        var ordinal = GetOrdinalSafe(reader, name);
        return GetValueSafe(reader, ordinal, defaultVal);
    }

    public static T GetValueSafe<T>(this DbDataReader reader, int ordinal, T defaultVal = default) where T : struct
    {
        try
        {
            // A database null or a type that does not match makes GetFieldValue throw, which
            // returns defaultVal.
            return reader.GetFieldValue<T>(ordinal);
        }
        catch
        {
            return defaultVal;
        }
    }

    public static string GetStringSafe(this DbDataReader reader, string name, string defaultVal = "")
    {
        var ordinal = GetOrdinalSafe(reader, name);
        return GetStringSafe(reader, ordinal, defaultVal);
    }

    public static string GetStringSafe(this DbDataReader reader, int ordinal, string defaultVal = "")
    {
        try
        {
            return reader.GetString(ordinal);
        }
        catch
        {
            return defaultVal;
        }
    }
}
