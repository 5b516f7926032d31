/*
 * Converts between Excel worksheets and typed objects, using the ExcelHeaderAttribute on each
 * property to choose columns by header text. GetList reads data rows into new T instances and
 * collects per-row error messages instead of throwing. CreateExcelTemplateInternal builds a styled
 * header row and reports the attributed members in column order; CreateExcelTemplateFor returns it
 * empty, and CreateExcel fills rows from row 2 with the same members so data lines up under the
 * headers. The package returned by the internal builder must be disposed by its caller.
 */
using System.Drawing;
using System.Reflection;
using ExtensionsLibrary.CustomAttributes;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using OfficeOpenXml.Table;

namespace ExtensionsLibrary;

public static class ExcelExtensions
{
    public static List<T> GetList<T>(this ExcelWorksheet sheet, out string[] errorMessages)
    {
        List<T> values = new();
        var nullabilityInfoContext = new NullabilityInfoContext();
        // The header query is lazy and reads row 1 again on each lookup; an empty header cell
        // throws on ToString, and an empty sheet (null Dimension) throws before any row is read.
        var headers = Enumerable.Range(1, sheet.Dimension.Columns)
                                .ToList()
                                .Select(x => new {Index = x, ColumnName = sheet.Cells[1, x].Value.ToString()});

        List<string> errorList = new();

        object cellValue = null;
        // Rows run from 2 through Dimension.Rows, because row 1 holds the headers.
        for (var i = 2; i < sheet.Dimension.Rows + 1; i++) //2. satirdan basliyoruz, 1.satir header
        {
            // T needs a public parameterless constructor. Every row yields an entity, even one
            // with errors, and properties that fail keep their default value.
            var entity = (T) Activator.CreateInstance(typeof(T));
            foreach (var property in typeof(T).GetProperties())
            {
                var excelHeader = property.GetCustomAttribute<ExcelHeaderAttribute>();
                if (excelHeader is {IsAvailable: true})
                {
                    // Header text must match HeaderName exactly; properties whose header is not on
                    // the sheet are skipped silently.
                    var columnHeader = headers.FirstOrDefault(c => c.ColumnName == excelHeader.HeaderName);
                    if (columnHeader != null)
                    {
                        var columnIndex = columnHeader.Index;
                        // nameof yields just "DateTime", so any property with that name has its
                        // cell read as an OLE Automation date number.
                        if (property.Name == nameof(MaxDateWrite.DateTime))
                        {
                            var dateCell = sheet.Cells[i, columnIndex].Value;
                            cellValue = dateCell == null ? null : DateTime.FromOADate(dateCell.ToDouble(0));
                        }
                        else
                        {
                            cellValue = sheet.Cells[i, columnIndex].Value;
                        }

                        if (cellValue == null) //tip object haline geliyor o nedenle bu şekilde kontrol
                        {
                            var propertyNullabilityInfo = nullabilityInfoContext.Create(property);
                            // NullabilityInfoContext reports Nullable for Nullable<T> value types
                            // and for reference types annotated as nullable, so only other
                            // properties record an error for an empty cell.
                            if (propertyNullabilityInfo.WriteState != NullabilityState.Nullable) // Not nullable
                            {
                                errorList.Add($"Satır {i}: {excelHeader.HeaderName} alanı boş geçilemez.");
                            }
                        }
                        else
                        {
                            // Nullable<T> properties are converted to their underlying type,
                            // because Convert.ChangeType cannot target Nullable<T> directly.
                            var convertType = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                            try
                            {
                                property.SetValue(entity, Convert.ChangeType(cellValue, convertType));
                            }
                            catch (Exception)
                            {
                                errorList.Add($"Satır {i}: {property.Name} alanına uyumsuz bir değer girilmiştir.");
                            }
                        }
                    }
                }
            }

            values.Add(entity);
        }

        errorMessages = errorList.ToArray();
        return values;
    }

    public static byte[] CreateExcelTemplateFor(this Type type)
    {
        // Only the header row is produced, and the package is disposed after it is serialised.
        using var excel = CreateExcelTemplateInternal(type, out _);
        return excel.GetAsByteArray();
    }

    private static ExcelPackage CreateExcelTemplateInternal(this Type type, out IEnumerable<ExcelMemberInfo> excelMembers)
    {
        // LicenseContext is a process-wide static setting of the Excel library.
        ExcelPackage.LicenseContext = LicenseContext.Commercial;
        var excel = new ExcelPackage();
        var worksheet = excel.Workbook.Worksheets.Add(type.Name);
        var headerRow = new List<object>();
        var excelHeaderInfos = new List<ExcelMemberInfo>();
        int excelColumnIndex = 1;
        foreach (var property in type.GetProperties())
        {
            var excelHeader = property.GetCustomAttribute<ExcelHeaderAttribute>();
            if (excelHeader is {IsAvailable: true})
            {
                headerRow.Add(excelHeader.HeaderName);
                // headerRow holds only the current header, since it is cleared after each
                // property, so one cell is loaded per column.
                worksheet.Cells[1, excelColumnIndex].LoadFromCollection(headerRow, true);
                var row = worksheet.Row(1);
                var column = worksheet.Column(excelColumnIndex);
                // Row 1's style is set again for every attributed property, so the font size of
                // the last one applies to the whole header row.
                row.Style.Font.Size = excelHeader.Size;
                row.Style.Font.Bold = true;
                row.Style.Fill.PatternType = ExcelFillStyle.Solid;
                row.Style.Fill.BackgroundColor.SetColor(Color.Yellow);
                row.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                column.Width = excelHeader.Width;
                column.Style.Numberformat.Format = excelHeader.NumberFormat;
                
                excelColumnIndex++;
                excelHeaderInfos.Add(new ExcelMemberInfo {Member = property, ExcelHeaderAttribute = excelHeader});
            }

            headerRow.Clear();
        }
        
        excelMembers = excelHeaderInfos;
        // The package stays open and belongs to the caller, and excelMembers follows the property
        // order used for the columns.
        return excel;
    }

    public static byte[] CreateExcel<T>(this Type type, IEnumerable<T> entities)
    {
        ExcelPackage.LicenseContext = LicenseContext.Commercial;
        using var excel = CreateExcelTemplateInternal(type, out var excelHeaderInfos);
        var worksheet = excel.Workbook.Worksheets[type.Name];
        // Only the attributed members are written, in the same order as the header columns,
        // starting at row 2 with no header and no table style. The members come from type, so the
        // entities must expose them.
        worksheet.Cells[2, 1].LoadFromCollection(entities, false, TableStyles.None, BindingFlags.Public, excelHeaderInfos.Select(m => m.Member).ToArray());
        var columnIndex = 1;
        foreach (var headerInfo in excelHeaderInfos)
        {
            // Column number formats are set again after the load, so the attribute's NumberFormat
            // applies to the written data cells.
            worksheet.Column(columnIndex).Style.Numberformat.Format = headerInfo.ExcelHeaderAttribute.NumberFormat;
            columnIndex++;
        }

        return excel.GetAsByteArray();
    }

    private class ExcelMemberInfo
    {
        public MemberInfo Member { get; set; }
        public ExcelHeaderAttribute ExcelHeaderAttribute { get; set; }
    }
}
