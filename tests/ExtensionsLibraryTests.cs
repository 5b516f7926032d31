/*
 * Covers the helper extensions: text and object conversions, business-day and timestamp
 * arithmetic, enum descriptions, Excel export and import, QR images, string encryption,
 * data-reader getters and small async helpers. Excel runs through two paths: the EPPlus-based
 * CreateExcel, CreateExcelTemplateFor and GetList, and the OpenXml-based ExportExcel,
 * ExportExcelTemplateFor and ImportExcel. Each path is filled and read back through EPPlus or the
 * OpenXml SDK. The two readers word their validation errors differently, and the assertions depend
 * on that exact text.
 */
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Net;
using System.Security.Claims;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using ExtensionsLibrary;
using ExtensionsLibrary.CustomAttributes;
using Microsoft.Data.Sqlite;
using OfficeOpenXml;
using Xunit;
using Color = System.Drawing.Color;
using XlCell = DocumentFormat.OpenXml.Spreadsheet.Cell;

namespace LorviVia.Tests;

public class ExtensionsLibraryTests
{
    /// <summary>
    /// Columns are matched by the ExcelHeader text; NotExported has no header and stays out of
    /// every sheet.
    /// </summary>
    public class Row
    {
        [ExcelHeader("Ad")] public string Name { get; set; }
        [ExcelHeader("Adet")] public int Count { get; set; }
        /// <summary>
        /// Nullable, so an empty cell reads back as null instead of giving an error.
        /// </summary>
        [ExcelHeader("Oran")] public double? Rate { get; set; }
        public string NotExported { get; set; }
    }

    public enum Colour
    {
        [Display(Description = "Kırmızı")] Red,
        /// <summary>
        /// Has no Display description, so its name is used instead.
        /// </summary>
        Blue
    }

    [Flags]
    public enum Access
    {
        /// <summary>
        /// The zero member is what an empty set of flags folds to.
        /// </summary>
        None = 0,
        Read = 1,
        Write = 2
    }

    [Fact]
    public void Conversions_FallBackToDefaultsAndJsonRoundTrips()
    {
        Assert.Equal(42, "42".ToInt32());
        // A string that is not a number gives the supplied default rather than throwing.
        Assert.Equal(-1, "4x".ToInt32(-1));
        // An empty string gives null for a nullable target, and the given fallback otherwise.
        Assert.Null(((object)"").ConvertTo<int?>());
        Assert.Equal(9, ((object)"").ConvertTo(9));
        Assert.Equal(5, ((object)"5").ConvertTo(9));
        // Non-ASCII letters must survive the trip through Base64.
        Assert.Equal("çğü", "çğü".ToBase64().FromBase64());

        var row = new Row { Name = "a", Count = 2 };
        // The same object goes through System.Text.Json, Newtonsoft.Json and the byte-array
        // serializer in turn.
        Assert.Equal(2, row.ToJson().FromJson<Row>().Count);
        Assert.Equal("a", row.ToNewtonsoftJson().FromNewtonsoftJson<Row>().Name);
        Assert.Equal("a", row.ToByteArray().FromByteArray<Row>().Name);
    }

    [Fact]
    public void BusinessDays_SkipWeekendsAndHolidays()
    {
        var friday = new DateTime(2024, 1, 5);
        // One business day after a Friday skips Saturday and Sunday and lands on Monday.
        Assert.Equal(new DateTime(2024, 1, 8), friday.GetFirstBusinessDayInFuture(1));
        // The day after this Monday is a listed holiday, so one business day ahead is the
        // Wednesday.
        Assert.Equal(new DateTime(2024, 4, 24), new DateTime(2024, 4, 22).GetFirstBusinessDayInFuture(1));
        Assert.False(new DateTime(2024, 4, 10).IsBusinessDay()); // Ramazan Bayramı
    }

    [Fact]
    public void DateText_ParsesFirstFittingFormatAndRefusesInvalidDate()
    {
        Assert.Equal(new DateTime(2024, 3, 5, 10, 20, 30), "20240305102030".ParseToDateTime("yyyyMMddHHmmss"));
        // Formats are split on semicolons and tried in order: "ddMMyyyy" does not fit this text,
        // "yyyy-MM-dd" does.
        Assert.Equal(new DateTime(2024, 3, 5), "2024-03-05".ParseToDateTime("ddMMyyyy;yyyy-MM-dd"));
        // Month 13 fails every format, and the method throws a plain Exception, the exact type
        // Assert.Throws needs.
        Assert.Throws<Exception>(() => "20241305".ParseToDateTime("yyyyMMdd"));
        // Only the first format is used, and its upper-case DD and YYYY still give day and year.
        Assert.Equal("05.03.2024", new DateTime(2024, 3, 5).DateTimeToStr("DD.MM.YYYY;yyyyMMdd"));
        // The number is a two-digit year, month, day, hour and minute in that order; the seconds
        // are dropped.
        Assert.Equal(2403051020L, new DateTime(2024, 3, 5, 10, 20, 30).ConvertToReadableIntDate());
    }

    [Fact]
    public void TimeStamps_RoundTripLocalTimes()
    {
        // .ci/run runs the tests in a zone away from UTC, where a local time shows the offset.
        var local = new DateTime(2024, 3, 5, 10, 20, 30, DateTimeKind.Local);
        Assert.Equal(local, DateTimeExtensions.UnixTimeToDateTime(local.DateTimeToUnixTime()));
        Assert.Equal(local, DateTimeExtensions.EdmiTimeStampToDateTime(local.DateTimeToEdmiTime()));
        // A UTC time gives its seconds since the Unix epoch with no offset applied.
        Assert.Equal(1709634030, new DateTime(2024, 3, 5, 10, 20, 30, DateTimeKind.Utc).DateTimeToUnixTime());
    }

    [Fact]
    public void Enums_UseDisplayDescriptionBothWays()
    {
        Assert.Equal("Kırmızı", Colour.Red.GetDescription());
        Assert.Equal("Blue", Colour.Blue.GetDescription());
        // The description is matched as text; the second argument is the fallback.
        Assert.Equal(Colour.Red, "Kırmızı".ToEnumFromDescription<Colour>(Colour.Blue));
        // An unknown description returns the fallback.
        Assert.Equal(Colour.Blue, "yok".ToEnumFromDescription(Colour.Blue));
        // The members are ORed into one flags value.
        Assert.Equal(Access.Read | Access.Write, new[] { Access.Read, Access.Write }.EnumerableToFlags());
        Assert.Equal(Access.None, Array.Empty<Access>().EnumerableToFlags());
    }

    [Fact]
    public void Excel_TemplateFilledAndReadBack()
    {
        // The sheet is named after the type and has one column per ExcelHeader, in property order.
        var bytes = typeof(Row).CreateExcel(new[] { new Row { Name = "a", Count = 3, Rate = 0.5 }, new Row { Name = "b", Count = 4 } });
        using var package = new ExcelPackage(new MemoryStream(bytes));
        // GetList fills its out list with one message per bad cell instead of throwing.
        var rows = package.Workbook.Worksheets[nameof(Row)].GetList<Row>(out var errors);

        Assert.Empty(errors);
        Assert.Equal(new[] { "a", "b" }, rows.Select(r => r.Name));
        Assert.Equal(new[] { 3, 4 }, rows.Select(r => r.Count));
        Assert.Equal(0.5, rows[0].Rate);
        // The second row had no Rate, so its cell stays empty and reads back as null.
        Assert.Null(rows[1].Rate);
    }

    [Fact]
    public void Excel_EmptyRequiredCellAndWrongTypeGiveMessages()
    {
        // The template holds only the header row.
        using var package = new ExcelPackage(new MemoryStream(typeof(Row).CreateExcelTemplateFor()));
        var sheet = package.Workbook.Worksheets[nameof(Row)];
        // Row 2 leaves Name empty, puts text under the integer Count, and sets Rate validly.
        sheet.Cells[2, 2].Value = "many";
        sheet.Cells[2, 3].Value = 1.5;

        sheet.GetList<Row>(out var errors);

        // The empty-cell message names the header, while the type message names the property; both
        // carry the sheet row number.
        Assert.Equal(new[] { "Satır 2: Ad alanı boş geçilemez.", "Satır 2: Count alanına uyumsuz bir değer girilmiştir." }, errors);
    }

    public class Reading
    {
        [ExcelHeader("Tarih")] public DateTime DateTime { get; set; }
        [ExcelHeader("Değer")] public int Value { get; set; }
    }

    [Fact]
    public void Excel_DateColumnReadsOleDatesAndRequiresAValue()
    {
        using var package = new ExcelPackage(new MemoryStream(typeof(Reading).CreateExcelTemplateFor()));
        var sheet = package.Workbook.Worksheets[nameof(Reading)];
        // Excel keeps dates as OLE Automation numbers, and the reader must turn the double back
        // into a DateTime.
        sheet.Cells[2, 1].Value = new DateTime(2025, 3, 7).ToOADate();
        sheet.Cells[2, 2].Value = 1;
        // Row 3 has a value but no date, and the date is not nullable, so it is reported as
        // required.
        sheet.Cells[3, 2].Value = 2;

        var rows = sheet.GetList<Reading>(out var errors);

        Assert.Equal(new DateTime(2025, 3, 7), rows[0].DateTime);
        Assert.Equal(new[] { "Satır 3: Tarih alanı boş geçilemez." }, errors);
    }

    [Fact]
    public void OpenXml_TemplateFilledInASpreadsheetProgramImportsBack()
    {
        // The template is filled as a spreadsheet program does it, which writes each cell's reference.
        using var package = new ExcelPackage(new MemoryStream(typeof(Row).ExportExcelTemplateFor()));
        var sheet = package.Workbook.Worksheets[nameof(Row)];
        sheet.Cells[2, 1].Value = "a";
        sheet.Cells[2, 2].Value = 3;
        sheet.Cells[2, 3].Value = 1.25;
        sheet.Cells[3, 2].Value = 4;

        // ImportExcel reads the bytes with the OpenXml reader, not with EPPlus.
        var rows = package.GetAsByteArray().ImportExcel<Row>(out var errors);

        Assert.Equal("a", rows[0].Name);
        Assert.Equal(3, rows[0].Count);
        Assert.Equal(1.25, rows[0].Rate);
        // The row with the missing name is still returned, with Name left null.
        Assert.Null(rows[1].Name);
        Assert.Equal(4, rows[1].Count);
        // This reader's message names the property and carries no row number.
        Assert.Equal(new[] { "Name değeri boş olamaz" }, errors);
    }

    [Fact]
    public void OpenXml_ImportReadsColumnsPastZAndSkipsColumnsWithoutAKnownHeader()
    {
        // The sheet is built by hand, so the headers need not follow the template's columns.
        using var package = new ExcelPackage();
        var sheet = package.Workbook.Worksheets.Add(nameof(Row));
        sheet.Cells[1, 1].Value = "Ad";
        // "Not" is no ExcelHeader of Row, so this column is skipped.
        sheet.Cells[1, 2].Value = "Not";
        sheet.Cells[1, 4].Value = "Adet";
        // Column 27 has a two-letter reference, so the reader must parse more than single letters.
        sheet.Cells[1, 27].Value = "Oran";
        sheet.Cells[2, 1].Value = "a";
        sheet.Cells[2, 2].Value = "not";
        // Column 3 has no header at all, and its value must be ignored without an error.
        sheet.Cells[2, 3].Value = "başlıksız";
        sheet.Cells[2, 4].Value = 3;
        sheet.Cells[2, 27].Value = 1.5;

        var rows = package.GetAsByteArray().ImportExcel<Row>(out var errors);

        Assert.Empty(errors);
        Assert.Equal(("a", 3, 1.5), (rows[0].Name, rows[0].Count, rows[0].Rate.Value));
    }

    public class Meter
    {
        [ExcelHeader("Ad")] public string Name { get; set; }
        [ExcelHeader("Tarih")] public DateTime Tarih { get; set; }
        [ExcelHeader("Aktif")] public bool Active { get; set; }
        [ExcelHeader("Güç")] public double Power { get; set; }
    }

    [Fact]
    public void OpenXml_ExportedCellsOpenWithTheirTypes()
    {
        var culture = System.Globalization.CultureInfo.CurrentCulture;
        // Turkish culture writes a comma as the decimal separator; the export must still store
        // invariant numbers. The finally block restores the culture so other tests are not
        // affected.
        System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("tr-TR");
        byte[] bytes;
        try
        {
            bytes = typeof(Meter).ExportExcel(new[] { new Meter { Name = "a", Tarih = new DateTime(2025, 3, 7), Active = true, Power = 1.25 }, new Meter { Name = "b", Tarih = new DateTime(2025, 12, 31, 14, 30, 0) } }, "Sayfa");
        }
        finally
        {
            System.Globalization.CultureInfo.CurrentCulture = culture;
        }

        using var package = new ExcelPackage(new MemoryStream(bytes));
        var sheet = package.Workbook.Worksheets["Sayfa"];
        Assert.Equal("Ad", sheet.Cells[1, 1].Value);
        Assert.Equal("Tarih", sheet.Cells[1, 2].Value);
        Assert.Equal("a", sheet.Cells[2, 1].Value);
        // Dates are written as OLE Automation numbers, so the time of day in the second row
        // survives as the fraction.
        Assert.Equal(new DateTime(2025, 3, 7), DateTime.FromOADate((double)sheet.Cells[2, 2].Value));
        Assert.Equal(new DateTime(2025, 12, 31, 14, 30, 0), DateTime.FromOADate((double)sheet.Cells[3, 2].Value));
        Assert.Equal((true, false), (sheet.Cells[2, 3].Value, sheet.Cells[3, 3].Value));
        using var document = SpreadsheetDocument.Open(new MemoryStream(bytes), false);
        // Boolean cells must carry the Boolean data type, and the spreadsheet format stores true
        // and false as "1" and "0".
        var booleanCells = document.WorkbookPart!.WorksheetParts.Single().Worksheet.Descendants<XlCell>().Where(m => m.DataType?.Value == CellValues.Boolean);
        Assert.Equal(new[] { "1", "0" }, booleanCells.Select(m => m.CellValue!.Text));
        // Had the current culture leaked in, the value would have been written with a comma.
        Assert.Equal(1.25, sheet.Cells[2, 4].Value);
    }

    [Fact]
    public void QrCode_HasModulesTimesPixelSize()
    {
        // Each QR module becomes a four-pixel square.
        var bytes = "LorviVia".CreateQrCodeImage(4, Color.Black, Color.White);

        using var image = ImageExtensions.ImageFromBytes(bytes);
        // The smallest QR symbol is 21 modules wide, and the standard quiet zone adds four modules
        // on each side: 29 × 4 = 116 pixels.
        Assert.Equal((21 + 8) * 4, image.Width);
        Assert.Equal(image.Width, image.Height);
    }

    [Fact]
    public void Encryption_RoundTripsAndNeedsTheSameKey()
    {
        const string key = "0123456789abcdef0123456789abcdef";
        var cipher = "gizli metin".EncryptString(key);

        // The cipher text must differ from the plain text.
        Assert.NotEqual("gizli metin", cipher);
        Assert.Equal("gizli metin", cipher.DecryptString(key));
        // A different key fails during decryption instead of returning wrong text.
        Assert.ThrowsAny<Exception>(() => cipher.DecryptString("fedcba9876543210fedcba9876543210"));
    }

    [Fact]
    public void DbReader_SafeGettersFallBackOnMissingColumnsAndNulls()
    {
        // An in-memory SQLite database lives only as long as this open connection.
        using var connection = new SqliteConnection("Data Source=:memory:");
        connection.Open();
        using var command = connection.CreateCommand();
        command.CommandText = "SELECT 7 AS Number, 'x' AS Text, NULL AS Empty";
        using var reader = command.ExecuteReader();
        reader.Read();

        // SQLite returns integers as long, so long is the type asked for.
        Assert.Equal(7L, reader.GetValueSafe<long>("Number"));
        // A missing column gives the default rather than throwing.
        Assert.Equal(-1L, reader.GetValueSafe("Missing", -1L));
        Assert.Equal("x", reader.GetStringSafe("Text"));
        // A NULL value also gives the default.
        Assert.Equal("none", reader.GetStringSafe("Empty", "none"));
        // Gives the ordinal of the first name that exists: "Missing" is absent, and "Text" is
        // column 1.
        Assert.Equal(1, reader.GetFirstOrdinalSafe("Missing", "Text"));
        // Gives -1 when none of the names exist.
        Assert.Equal(-1, reader.GetFirstOrdinalSafe("Missing"));
        Assert.Equal("d", reader.GetValueSafe("Missing", "d"));
    }

    [Fact]
    public async Task Helpers_ClaimsHttpEnumerableAndDelay()
    {
        var claims = new[] { new Claim("TenantId", "3"), new Claim(ClaimTypes.Name, "sa") };
        // The claim text is converted to the requested type.
        Assert.Equal(3, claims.GetClaimValue<int>("TenantId"));
        Assert.Equal("sa", claims.GetClaimValue<string>(ClaimTypes.Name));
        // A claim that is not there throws instead of giving a default.
        Assert.Throws<InvalidOperationException>(() => claims.GetClaimValue<int>("UserId"));

        var failed = new HttpResponseMessage(HttpStatusCode.BadRequest) { Content = new StringContent("neden") };
        // The exception message is the response body, not a generic status text.
        Assert.Equal("neden", (await Assert.ThrowsAsync<HttpRequestException>(failed.EnsureSuccessStatusCodeSafeAsync)).Message);
        // A success status must not throw.
        await new HttpResponseMessage(HttpStatusCode.OK).EnsureSuccessStatusCodeSafeAsync();

        var seen = new List<int>();
        new[] { 1, 2 }.Execute(seen.Add);
        Assert.Equal(new[] { 1, 2 }, seen);
        // The function overload returns the mapped values.
        Assert.Equal(new[] { 2, 4 }, new[] { 1, 2 }.Execute(x => x * 2));

        var until = DateTime.Now.AddMilliseconds(50);
        await TaskEx.DelayUntil(until, 5);
        // DelayUntil must not return before the given moment.
        Assert.True(DateTime.Now >= until);
    }
}
