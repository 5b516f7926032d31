// Stand-in for EPPlus 5+ (not served here): only the members that ExtensionsLibrary's ExcelExtensions calls,
// handing the work on to ClosedXML, so that the files written are real xlsx.
using System.Drawing;
using System.Reflection;
using ClosedXML.Excel;
using OfficeOpenXml.Style;
using OfficeOpenXml.Table;

namespace OfficeOpenXml
{
    public enum LicenseContext
    {
        NonCommercial,
        Commercial
    }

    public sealed class ExcelPackage : IDisposable
    {
        private readonly XLWorkbook _book;

        /// <summary>
        /// The value is only stored here and never checked. EPPlus 5 and later throw a
        /// LicenseException when a package is used without it being set.
        /// </summary>
        public static LicenseContext? LicenseContext { get; set; }

        public ExcelPackage() : this(new XLWorkbook())
        {
        }

        public ExcelPackage(Stream stream) : this(new XLWorkbook(stream))
        {
        }

        private ExcelPackage(XLWorkbook book)
        {
            _book = book;
            Workbook = new ExcelWorkbook(book);
        }

        public ExcelWorkbook Workbook { get; }

        public byte[] GetAsByteArray()
        {
            using var stream = new MemoryStream();
            _book.SaveAs(stream);
            return stream.ToArray();
        }

        public void Dispose() => _book.Dispose();
    }

    public sealed class ExcelWorkbook
    {
        internal ExcelWorkbook(XLWorkbook book) => Worksheets = new ExcelWorksheets(book);

        public ExcelWorksheets Worksheets { get; }
    }

    public sealed class ExcelWorksheets
    {
        private readonly XLWorkbook _book;

        internal ExcelWorksheets(XLWorkbook book) => _book = book;

        public ExcelWorksheet Add(string name) => new(_book.AddWorksheet(name));

        public ExcelWorksheet this[string name] => _book.TryGetWorksheet(name, out var sheet) ? new ExcelWorksheet(sheet) : null;
    }

    public sealed class ExcelWorksheet
    {
        private readonly IXLWorksheet _sheet;

        internal ExcelWorksheet(IXLWorksheet sheet)
        {
            _sheet = sheet;
            Cells = new ExcelRange(sheet, 1, 1);
        }

        public ExcelRange Cells { get; }

        /// <summary>The used area from A1 to the last cell with content; null on an empty sheet.</summary>
        public ExcelAddressBase Dimension
        {
            get
            {
                // EPPlus's Dimension starts at the first used cell, but here it always starts at
                // A1. Rows and Columns are therefore the last used row and column numbers, not the
                // counts of the used area.
                var lastRow = _sheet.LastRowUsed();
                return lastRow == null ? null : new ExcelAddressBase(lastRow.RowNumber(), _sheet.LastColumnUsed().ColumnNumber());
            }
        }

        public ExcelRow Row(int row) => new(_sheet.Row(row).Style);

        public ExcelColumn Column(int col) => new(_sheet.Column(col));
    }

    public sealed class ExcelAddressBase
    {
        internal ExcelAddressBase(int rows, int columns)
        {
            Rows = rows;
            Columns = columns;
        }

        public int Rows { get; }
        public int Columns { get; }
    }

    public sealed class ExcelRange
    {
        private readonly IXLWorksheet _sheet;
        private readonly int _row;
        private readonly int _column;

        internal ExcelRange(IXLWorksheet sheet, int row, int column)
        {
            _sheet = sheet;
            _row = row;
            _column = column;
        }

        public ExcelRange this[int row, int column] => new(_sheet, row, column);

        /// <summary>Numbers and dates read back as double, text as string, an empty cell as null.</summary>
        public object Value
        {
            get
            {
                var value = _sheet.Cell(_row, _column).Value;
                return value.Type switch
                {
                    XLDataType.Blank => null,
                    XLDataType.Boolean => value.GetBoolean(),
                    XLDataType.Number => value.GetNumber(),
                    XLDataType.DateTime => value.GetDateTime().ToOADate(),
                    XLDataType.TimeSpan => value.GetTimeSpan().TotalDays,
                    _ => value.ToString()
                };
            }
            set => _sheet.Cell(_row, _column).Value = XLCellValue.FromObject(value);
        }

        public ExcelRange LoadFromCollection<T>(IEnumerable<T> collection, bool printHeaders)
            => LoadFromCollection(collection, printHeaders, TableStyles.None, BindingFlags.Public | BindingFlags.Instance,
                typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance));

        /// <summary>
        /// Writes one row an item from this cell on, a column a member; a string or value-type item is written as itself.
        /// With printHeaders the member names go first.
        /// </summary>
        public ExcelRange LoadFromCollection<T>(IEnumerable<T> collection, bool printHeaders, TableStyles tableStyle, BindingFlags memberFlags, MemberInfo[] members)
        {
            var row = _row;
            if (printHeaders && members.Length > 0)
            {
                for (var i = 0; i < members.Length; i++)
                    this[row, _column + i].Value = members[i].Name;
                row++;
            }

            foreach (var item in collection)
            {
                if (item is null or string || item.GetType().IsValueType)
                    this[row, _column].Value = item;
                else
                    for (var i = 0; i < members.Length; i++)
                        this[row, _column + i].Value = members[i] switch
                        {
                            PropertyInfo property => property.GetValue(item),
                            FieldInfo field => field.GetValue(item),
                            _ => null
                        };
                row++;
            }

            return this;
        }
    }

    public sealed class ExcelRow
    {
        internal ExcelRow(IXLStyle style) => Style = new ExcelStyle(style);

        public ExcelStyle Style { get; }
    }

    public sealed class ExcelColumn
    {
        private readonly IXLColumn _column;

        internal ExcelColumn(IXLColumn column)
        {
            _column = column;
            Style = new ExcelStyle(column.Style);
        }

        public double Width
        {
            set => _column.Width = value;
        }

        public ExcelStyle Style { get; }
    }

    public sealed class ExcelStyle
    {
        private readonly IXLStyle _style;

        internal ExcelStyle(IXLStyle style)
        {
            _style = style;
            Font = new ExcelFont(style.Font);
            Fill = new ExcelFill(style.Fill);
            Numberformat = new ExcelNumberFormat(style.NumberFormat);
        }

        public ExcelFont Font { get; }
        public ExcelFill Fill { get; }
        public ExcelNumberFormat Numberformat { get; }

        public ExcelHorizontalAlignment HorizontalAlignment
        {
            set => _style.Alignment.Horizontal = Enum.Parse<XLAlignmentHorizontalValues>(value.ToString());
        }
    }

    public sealed class ExcelFont
    {
        private readonly IXLFont _font;

        internal ExcelFont(IXLFont font) => _font = font;

        public float Size
        {
            set => _font.FontSize = value;
        }

        public bool Bold
        {
            set => _font.Bold = value;
        }
    }

    public sealed class ExcelFill
    {
        private readonly IXLFill _fill;

        internal ExcelFill(IXLFill fill)
        {
            _fill = fill;
            BackgroundColor = new ExcelColor(fill);
        }

        public ExcelFillStyle PatternType
        {
            set => _fill.PatternType = value == ExcelFillStyle.Solid ? XLFillPatternValues.Solid : XLFillPatternValues.None;
        }

        public ExcelColor BackgroundColor { get; }
    }

    public sealed class ExcelColor
    {
        private readonly IXLFill _fill;

        internal ExcelColor(IXLFill fill) => _fill = fill;

        public void SetColor(Color color) => _fill.BackgroundColor = XLColor.FromColor(color);
    }

    public sealed class ExcelNumberFormat
    {
        private readonly IXLNumberFormat _format;

        internal ExcelNumberFormat(IXLNumberFormat format) => _format = format;

        public string Format
        {
            set => _format.Format = value ?? string.Empty;
        }
    }
}

namespace OfficeOpenXml.Style
{
    public enum ExcelFillStyle
    {
        None,
        Solid
    }

    public enum ExcelHorizontalAlignment
    {
        General,
        Left,
        Center,
        Right
    }
}

namespace OfficeOpenXml.Table
{
    public enum TableStyles
    {
        None
    }
}
