using System.Text;

namespace ExtensionsLibrary;

public static class ArrayExtensions
{
    /// <summary>
    /// The encoding that text and byte arrays are turned into each other with.
    /// </summary>
    public static Encoding DefaultEncoding { get; set; } = Encoding.UTF8;
}
