namespace ExtensionsLibrary;

public static class StringExtensions
{
    /// <summary>
    /// The first length characters, or the whole text when it is shorter.
    /// </summary>
    public static string Left(this string value, int length)
    {
        return value.Length <= length ? value : value.Substring(0, length);
    }

    /// <summary>
    /// True for null, DBNull and a value whose text is empty.
    /// </summary>
    public static bool IsNullOrEmpty(this object value)
    {
        return value == null || value == DBNull.Value || string.IsNullOrEmpty(value.ToString());
    }
}
