namespace ExtensionsLibrary;

/// <summary>
/// A row that carries its time in the property named DateTime; Excel keeps such a column as an OLE Automation date.
/// </summary>
public class MaxDateWrite
{
    public DateTime DateTime { get; set; }
}
