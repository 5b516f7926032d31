using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using ExtensionsLibrary.CustomAttributes;

namespace ExtensionsLibrary;

/// <summary>
/// Excel File Extension Methods
/// <see href="https://docs.microsoft.com/en-us/office/open-xml/open-xml-sdk">for more information</see>
/// </summary>
public static class OpenXmlExcelExtensions
{
    #region Import
    /// <summary>
    /// Import the values in excel containing in the target type by finding the values based on the header attribute of type property
    /// </summary>
    /// <typeparam name="T">target type</typeparam>
    /// <param name="excelBytes">byte array of the excel file file</param>
    /// <returns>List of the target types instances containing the excel rows</returns>
    public static List<T> ImportExcel<T>(this byte[] excelBytes, out string[] errorMessages)
    {
        var entities = new List<T>();
        var errorList = new List<string>();
        using var ms = new MemoryStream(excelBytes);
        using var document = SpreadsheetDocument.Open(ms, false);
        // Only the first worksheet part of the workbook is read.
        var sheetData = document.WorkbookPart.WorksheetParts.FirstOrDefault().Worksheet.GetFirstChild<SheetData>();

        //type properties with the excelheader attribute is available
        var headerColumns = typeof(T)
            .GetProperties()
            .Where(p => p.GetCustomAttribute<ExcelHeaderAttribute>()?.IsAvailable == true);

        //find the type property column index
        var columnIndex = new Dictionary<string, PropertyInfo>();

        // The first row of the sheet is taken as the header row, and data rows are read from the
        // second row on.
        foreach (var cell in sheetData.Elements<Row>().First().Elements<Cell>())
        {
            var header = OutputHelper.GetCellStringValue(document, cell);
            // A header that no attributed property carries is left out, and so are its cells.
            var headerProperty = headerColumns.FirstOrDefault(p => p.GetCustomAttribute<ExcelHeaderAttribute>().HeaderName == header);
            if (!string.IsNullOrEmpty(header) && headerProperty != null)
                columnIndex.Add(ColumnName(cell), headerProperty);
        }

        //get all rows from sheet exclude the first header row
        foreach (var row in sheetData.Elements<Row>().Skip(1))
        {
            //instantiate the object
            var entity = (T)Activator.CreateInstance(typeof(T));
            //find all columns in row--> column cells
            foreach (var cell in row.Elements<Cell>())
            {
                //get the type property via the column index; a column without a known header is skipped
                if (!columnIndex.TryGetValue(ColumnName(cell), out var property))
                    continue;
                //get the data type from the property
                var dataType = property.PropertyType;
                //get the cell value from excel
                var value = OutputHelper.GetCellValue(document, cell, dataType);
                //set the object property value
                property.SetValue(entity, value);
            }

            //Control Required Values
            PropertiesNullCheck(errorList, entity);

            //add the entity instance after all the cell values are set
            entities.Add(entity);
        }

        errorMessages = errorList.ToArray();
        return entities;
    }


    // The column letters of the cell's reference: "AB12" gives "AB".
    private static string ColumnName(Cell cell) => string.Concat(cell.CellReference.Value.TakeWhile(char.IsLetter));

    //Checks if properties that do not allow null values are always entered.
    public static void PropertiesNullCheck(List<string> errorList, object obj)
    {
        NullabilityInfoContext nullContext = new NullabilityInfoContext();
        var allProperties = obj.GetType().GetProperties();

        var availableProp = allProperties.Where(p => p.GetCustomAttribute<ExcelHeaderAttribute>()?.IsAvailable == true);
        foreach (var p in availableProp)
        {
            var nullableCause = nullContext.Create(p);

            // Only properties not declared nullable are checked, and nullability is read from
            // reference-type annotations as well as from Nullable value types.
            if (nullableCause.WriteState != NullabilityState.Nullable)
            {
                var value = p.GetValue(obj);
                // This test is true for null and for a value whose text is empty. The inner check
                // then narrows it, so only a null value adds a message and an empty string adds
                // none.
                if (string.IsNullOrEmpty(value?.ToString()))
                {
                    try
                    {
                        if (value == null)
                            throw new NullReferenceException(p.Name + " değeri boş olamaz");
                    }
                    catch (NullReferenceException error)
                    {
                        // The message is collected rather than rethrown, so one entity can add
                        // several messages and import carries on to the next row.
                        errorList.Add(error.Message);
                    }
                }
            }
        }
    }
    #endregion

    #region Export

    /// <summary>
    /// Creates an excel template by the type properties
    /// </summary>
    ///<param name="type">type of whom has to be exported to excel</param>
    /// <returns>byte aray of excel file</returns>
    public static byte[] ExportExcelTemplateFor(this Type type)
    {
        using MemoryStream ms = new MemoryStream();
        using (var document = SpreadsheetDocument.Create(ms, SpreadsheetDocumentType.Workbook))
        {
            //create the main workbook part
            var workbookPart = document.AddWorkbookPart();
            workbookPart.Workbook = new Workbook();//if you don't give this, you will get NPE in the line after next one

            //create worksheet part and initialize sheetdata
            var worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
            worksheetPart.Worksheet = new Worksheet(new SheetData());

            //create workbookstylespart
            var stylesPart = workbookPart.AddNewPart<WorkbookStylesPart>();
            stylesPart.Stylesheet = GenerateStylesheet();
            // Saving writes the stylesheet XML into its part before the document is closed.
            stylesPart.Stylesheet.Save();

            //add sheet
            var sheets = document.WorkbookPart.Workbook.AppendChild(new Sheets());
            // Id links the sheet entry to the worksheet part through its relationship id, and
            // SheetId 1 is the only sheet.
            var sheet = new Sheet()
            {
                Id = document.WorkbookPart.GetIdOfPart(worksheetPart),
                SheetId = 1,
                Name = type.Name,
            };

            sheets.Append(sheet);

            //get sheetdata
            //get worksheet
            var sheetData = worksheetPart.Worksheet.GetFirstChild<SheetData>();
            // A new Worksheet holds only SheetData, so a new Columns element is created here. It
            // is inserted at position 0 later because the schema needs Columns before SheetData.
            var columns = worksheetPart.Worksheet.GetFirstChild<Columns>();
            if (columns == null)
                columns = new Columns();

            //add header rows
            var row = new Row();

            //properties that has excelheader attribute, use the header names as columns
            var properties = type.GetProperties();
            uint colIndex = 1;
            foreach (var property in properties)
            {
                var attribute = property.GetCustomAttribute<ExcelHeaderAttribute>();
                //if only the attribute is available
                if (attribute != null && attribute.IsAvailable)
                {
                    // StyleIndex 2 points at the header CellFormat in GenerateStylesheet, which
                    // uses bold size-15 font, yellow fill and medium border.
                    var cell = new Cell()
                    {
                        DataType = CellValues.String,
                        CellValue = new CellValue(attribute.HeaderName),
                        StyleIndex = 2U,
                    };

                    columns.Append(new Column()
                    {
                        Max = colIndex,
                        Min = colIndex,
                        CustomWidth = false,
                        Width = attribute.Width,
                    });

                    // The attributed properties are never more than properties.Length, so the
                    // index moves on once for each header written. For example, three attributed
                    // properties get columns 1, 2 and 3.
                    if (properties.Length >= colIndex)
                    {
                        colIndex += 1;
                    }

                    row.Append(cell);
                }
            }

            //add columns
            worksheetPart.Worksheet.InsertAt(columns, 0);
            sheetData.AppendChild(row);
        }

        // The bytes are read only after the document is disposed, because disposing writes the
        // package parts into the stream.
        return ms.ToArray();
    }

    /// <summary>
    /// returns the excel bytes content of the type property generic collection.
    /// </summary>
    /// <example>
    /// When Export Template is requested, pass the any list type to entities and List of typeof(Model1) to type parameter<br/>
    /// to download the excel 
    /// <code>
    /// //export excel
    /// var excelBytes = typeof(Model1).ExportExcel(new List&lt;Model1&gt;());
    /// //return the type name as the filename and use the filebytes
    /// return File(excelBytes, "application/vnd.openxmlformatsofficedocument.spreadsheetml.sheet", typeof(Model1).Name + ".xlsx");
    /// </code>
    /// </example>
    /// <typeparam name="T">target type</typeparam>
    /// <param name="type">type of whom has to be exported to excel</param>
    /// <param name="entities">values of the properties defined in the excel</param>
    /// <returns>byte aray of excel file</returns>
    public static byte[] ExportExcel<T>(this Type type, IEnumerable<T> entities, string sheetName)
    {
        using MemoryStream ms = new MemoryStream();
        using (var document = SpreadsheetDocument.Create(ms, SpreadsheetDocumentType.Workbook))
        {
            //create the main workbook part
            var workbookPart = document.AddWorkbookPart();
            workbookPart.Workbook = new Workbook();//if you don't give this, you will get NPE in the line after next one

            //create worksheet part and initialize sheetdata
            var worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
            worksheetPart.Worksheet = new Worksheet(new SheetData());

            //create workbookstylespart
            var stylesPart = workbookPart.AddNewPart<WorkbookStylesPart>();
            stylesPart.Stylesheet = GenerateStylesheet();
            stylesPart.Stylesheet.Save();

            //add sheet
            var sheets = document.WorkbookPart.Workbook.AppendChild(new Sheets());
            var sheet = new Sheet()
            {
                Id = document.WorkbookPart.GetIdOfPart(worksheetPart),
                SheetId = 1,
                Name = sheetName ?? type.Name,
            };

            sheets.Append(sheet);

            //get sheetdata
            var sheetData = worksheetPart.Worksheet.GetFirstChild<SheetData>();
            //get width
            var columns = worksheetPart.Worksheet.GetFirstChild<Columns>();
            // A new Worksheet holds only SheetData, so a new Columns element is created here. It
            // is inserted at position 0 later because the schema needs Columns before SheetData.
            if (columns == null)
                columns = new Columns();

            //add header rows
            var rowHeader = new Row();

            //properties that has excelheader attribute, use the header names as columns
            var properties = type.GetProperties();
            uint colIndex = 1;
            foreach (var property in properties)
            {
                var attribute = property.GetCustomAttribute<ExcelHeaderAttribute>();
                //if only the attribute is available
                if (attribute != null && attribute.IsAvailable)
                {
                    // StyleIndex 2 points at the header CellFormat in GenerateStylesheet, which
                    // uses bold size-15 font, yellow fill and medium border.
                    var cell = new Cell()
                    {
                        DataType = CellValues.String,
                        CellValue = new CellValue(attribute.HeaderName),
                        StyleIndex = 2U,
                    };

                    columns.Append(new Column()
                    {
                        Max = colIndex,
                        Min = colIndex,
                        CustomWidth = false,
                        Width = attribute.Width,
                    });

                    // The attributed properties are never more than properties.Length, so the
                    // index moves on once for each header written.
                    if (properties.Length >= colIndex)
                    {
                        colIndex += 1;
                    }
                    rowHeader.Append(cell);
                }
            }

            worksheetPart.Worksheet.InsertAt(columns, 0);
            sheetData.AppendChild(rowHeader);

            //add values
            foreach (var entity in entities)
            {
                var row = new Row();

                // The filter here is the same one used for the header row, so each value cell
                // lines up under its header.
                foreach (var property in properties)
                {
                    var attribute = property.GetCustomAttribute<ExcelHeaderAttribute>();
                    if (attribute != null && attribute.IsAvailable)
                    {
                        //get the cell data type
                        var cell = new Cell()
                        {
                            DataType = GetCellDataType(property.PropertyType),
                            StyleIndex = 0U,
                        };

                        //get the value
                        var value = property.GetValue(entity);
                        //fix the datetime
                        if (property.PropertyType == typeof(DateTime) && value is DateTime)
                        {
                            // A date cell holds the date as ISO 8601 text, whatever the culture.
                            var dateValue = ConverterExtensions.ToDateTime(value, default(DateTime));
                            cell.CellValue = new CellValue(dateValue);
                            cell.DataType = CellValues.Date;
                        }
                        else if (property.PropertyType == typeof(bool))
                        {
                            // A boolean cell holds 1 or 0.
                            cell.CellValue = new CellValue((bool)value ? 1 : 0);
                        }
                        else
                        {
                            // A number cell is written with the invariant culture, as the format requires.
                            cell.CellValue = new CellValue(cell.DataType.Value == CellValues.Number ? Convert.ToString(value, CultureInfo.InvariantCulture) : value?.ToString());
                        }

                        row.AppendChild(cell);
                    }
                }

                sheetData.AppendChild(row);
            }

            // The workbook is saved before the document is disposed so that the Sheets element is
            // kept.
            workbookPart.Workbook.Save();
        }

        // The bytes are read only after the document is disposed, because disposing writes the
        // package parts into the stream.
        return ms.ToArray();
    }

    /// <summary>
    /// Return the type of the value in terms of Excel Column Type
    /// </summary>
    /// <param name="type">type of the value</param>
    /// <returns>CellValues</returns>
    public static CellValues GetCellDataType(Type type)
    {
        if (type == typeof(string))
            return CellValues.String;

        // Only int, double and float, and their nullable forms, are numeric. Types such as long or
        // decimal fall through to the string default.
        if (type == typeof(int) || type == typeof(double) || type == typeof(float) || type == typeof(int?) || type == typeof(double?) || type == typeof(float?))
            return CellValues.Number;

        // Only non-nullable bool and DateTime are matched here; their nullable forms become
        // String.
        if (type == typeof(bool))
            return CellValues.Boolean;

        if (type == typeof(DateTime))
            return CellValues.Date;


        //string is default for now
        return CellValues.String;
    }

    /// <summary>
    /// Generates the excel stylesheet for excel export operations
    /// </summary>
    /// <returns>Stylesheet of SpreadsheetDocument</returns>
    public static Stylesheet GenerateStylesheet()
    {
        Fonts fonts = new Fonts(
            new Font( // Index 0 - default
                new FontSize() { Val = 12 }

            ),
            new Font( // Index 1 - header
                new FontSize() { Val = 15 },
                new Bold(),
                new Color() { Rgb = "000000" }

            ));

        // Fills 0 and 1 are the two fills the spreadsheet format reserves (None and Gray125), so
        // the custom header fill has to go at index 2.
        Fills fills = new Fills(
                new Fill(new PatternFill { PatternType = PatternValues.None }), // Index 0 - default
                new Fill(new PatternFill { PatternType = PatternValues.Gray125 }), // Index 1 - default
                new Fill(new PatternFill(new ForegroundColor { Rgb = "FFFF00" })
                { PatternType = PatternValues.Solid }) // Index 2 - header
            );

        Borders borders = new Borders(
                new Border(), // Index 0
                new Border( // Index 1
                    new LeftBorder(new Color() { Auto = true }) { Style = BorderStyleValues.Medium },
                    new RightBorder(new Color() { Auto = true }) { Style = BorderStyleValues.Medium },
                    new TopBorder(new Color() { Auto = true }) { Style = BorderStyleValues.Medium },
                    new BottomBorder(new Color() { Auto = true }) { Style = BorderStyleValues.Medium },
                    new DiagonalBorder()
                )
            );


        // The order of these formats fixes the StyleIndex values used above: 0 is the default, 1
        // is bordered and 2 is the header.
        CellFormats cellFormats = new CellFormats(
                new CellFormat(), // Index 0 - default
                new CellFormat { FontId = 0, FillId = 0, BorderId = 1, ApplyBorder = true }, // Index 1 - border
                new CellFormat { FontId = 1, FillId = 2, BorderId = 1, ApplyFill = true } // Index 2 - header
            );

        // The Stylesheet children follow schema order: fonts, fills, borders, then cellFormats.
        return new Stylesheet(fonts, fills, borders, cellFormats);
    }

    #endregion
}
