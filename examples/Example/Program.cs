// A short tour of ExtensionsLibrary on input made here: a conversion, a business-day count,
// an Excel template filled and read back, and a QR image written to a file.
using System.Drawing;
using ExtensionsLibrary;
using ExtensionsLibrary.CustomAttributes;
using OfficeOpenXml;

Console.WriteLine($"\"42\".ToInt32() = {"42".ToInt32()}, \"abc\".ToInt32(-1) = {"abc".ToInt32(-1)}");

var friday = new DateTime(2024, 4, 19);
Console.WriteLine($"3 business days after {friday:yyyy-MM-dd}: {friday.GetFirstBusinessDayInFuture(3):yyyy-MM-dd} (23 April is a holiday)");

var rows = new[] { new Meter { Serial = "M-1", Reading = 12.5 }, new Meter { Serial = "M-2", Reading = 7 } };
var excel = typeof(Meter).CreateExcel(rows);
using var package = new ExcelPackage(new MemoryStream(excel));
var readBack = package.Workbook.Worksheets[nameof(Meter)].GetList<Meter>(out var errors);
Console.WriteLine($"Excel: {excel.Length} bytes, read back {string.Join(", ", readBack.Select(m => $"{m.Serial}={m.Reading}"))}, {errors.Length} errors");

var qrFile = Path.Combine(Path.GetTempPath(), "example-qr.bmp");
"https://example.org".CreateQrCodeImageToFile(qrFile, 10, Color.Black, Color.White);
using var qr = Image.FromFile(qrFile);
Console.WriteLine($"QR image: {qrFile} ({qr.Width}x{qr.Height} px)");

public class Meter
{
    [ExcelHeader("Seri No")] public string Serial { get; set; }
    [ExcelHeader("Okuma")] public double Reading { get; set; }
}
