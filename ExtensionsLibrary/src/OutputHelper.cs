using System.Globalization;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace ExtensionsLibrary;

/// <summary>
/// Reads the values of spreadsheet cells for OpenXmlExcelExtensions.
/// </summary>
public static class OutputHelper
{
    /// <summary>
    /// The text of a cell, looked up in the shared string table or the inline string where the cell keeps it there.
    /// </summary>
    public static string GetCellStringValue(SpreadsheetDocument document, Cell cell)
    {
        if (cell.DataType?.Value == CellValues.InlineString)
            return cell.InlineString?.InnerText;

        var text = cell.CellValue?.Text;
        if (text != null && cell.DataType?.Value == CellValues.SharedString)
            return document.WorkbookPart.SharedStringTablePart.SharedStringTable.ElementAt(int.Parse(text)).InnerText;

        return text;
    }

    /// <summary>
    /// The cell's value as the given type; null for an empty cell. Dates are read from an OLE Automation number or
    /// from text, numbers with the invariant culture.
    /// </summary>
    public static object GetCellValue(SpreadsheetDocument document, Cell cell, Type type)
    {
        var text = GetCellStringValue(document, cell);
        if (string.IsNullOrEmpty(text))
            return null;

        var targetType = Nullable.GetUnderlyingType(type) ?? type;
        if (targetType == typeof(DateTime))
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var oaDate)
                ? DateTime.FromOADate(oaDate)
                : DateTime.Parse(text);
        if (targetType == typeof(bool))
            return text == "1" || (text != "0" && bool.Parse(text));
        if (targetType.IsEnum)
            return Enum.Parse(targetType, text);

        return Convert.ChangeType(text, targetType, CultureInfo.InvariantCulture);
    }
}
