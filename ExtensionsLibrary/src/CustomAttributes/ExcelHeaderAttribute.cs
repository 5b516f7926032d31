namespace ExtensionsLibrary.CustomAttributes;

/// <summary>
/// Marks a property as a column of the Excel files that ExcelExtensions and OpenXmlExcelExtensions write and read.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class ExcelHeaderAttribute : Attribute
{
    public ExcelHeaderAttribute(string headerName)
    {
        HeaderName = headerName;
    }

    public string HeaderName { get; set; }
    public bool IsAvailable { get; set; } = true;
    public float Size { get; set; } = 11;
    public double Width { get; set; } = 20;
    public string NumberFormat { get; set; } = "General";
}
