using System.Globalization;

namespace ExtensionsLibrary;

public static class ReflectorExtensions
{
    /// <summary>
    /// The culture for text that code reads, such as format characters, independent of the user's culture.
    /// </summary>
    public static CultureInfo DefaultCodeCulture { get; set; } = CultureInfo.InvariantCulture;
}
