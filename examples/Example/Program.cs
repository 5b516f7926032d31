// A short tour of ExtensionsLibrary on input made here: a conversion, a business-day count,
// an Excel template filled and read back, and a QR image written to a file; then MY.ApiCore's
// parameter service on a new SQLite file, and a mail sent through the SMTP server on localhost:2525.
using System.Drawing;
using System.Net.Mail;
using ExtensionsLibrary;
using ExtensionsLibrary.CustomAttributes;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using MY.ApiCore.Data;
using MY.ApiCore.Data.Services;
using MY.ApiCore.Helpers;
using MY.ApiCore.MinimalApi.Extensions;
using MY.ApiCore.Settings;
using OfficeOpenXml;

Console.WriteLine($"\"42\".ToInt32() = {"42".ToInt32()}, \"abc\".ToInt32(-1) = {"abc".ToInt32(-1)}");

var friday = new DateTime(2024, 4, 19);
// 2024-04-19 is a Friday, so the count of three first passes over Saturday 20 and Sunday 21.
// Whether 23 April is also passed over rests on the library's holiday rules.
Console.WriteLine($"3 business days after {friday:yyyy-MM-dd}: {friday.GetFirstBusinessDayInFuture(3):yyyy-MM-dd} (23 April is a holiday)");

var rows = new[] { new Meter { Serial = "M-1", Reading = 12.5 }, new Meter { Serial = "M-2", Reading = 7 } };
// CreateExcel returns the workbook as bytes, which are opened again here to show that the file
// reads back. The sheet is looked up by the class name Meter.
var excel = typeof(Meter).CreateExcel(rows);
using var package = new ExcelPackage(new MemoryStream(excel));
var readBack = package.Workbook.Worksheets[nameof(Meter)].GetList<Meter>(out var errors);
// errors is printed only by its count, so 0 means GetList reported no problem with any row.
Console.WriteLine($"Excel: {excel.Length} bytes, read back {string.Join(", ", readBack.Select(m => $"{m.Serial}={m.Reading}"))}, {errors.Length} errors");

var qrFile = Path.Combine(Path.GetTempPath(), "example-qr.bmp");
"https://example.org".CreateQrCodeImageToFile(qrFile, 10, Color.Black, Color.White);
// Loading the file shows that a readable image was written. The using keeps the file open until
// the program ends.
using var qr = Image.FromFile(qrFile);
Console.WriteLine($"QR image: {qrFile} ({qr.Width}x{qr.Height} px)");

// A new GUID name keeps runs apart, and Pooling=False lets the SQLite connection close with its
// context so that File.Delete below can remove the file.
var database = Path.Combine(Path.GetTempPath(), $"example-{Guid.NewGuid():N}.db");
var services = new ServiceCollection().AddLogging()
    .AddDbContext<Context>(options => options.UseSqlite($"Data Source={database};Pooling=False"))
    .Configure<MailSettings>(mail => { mail.Host = "localhost"; mail.Port = 2525; mail.UserName = "noreply@lorvivia.example"; })
    .AddEndpointDefinitions(typeof(Context).Assembly)
    .BuildServiceProvider();
// The scope, and with it the scoped Context, is disposed before the database file is deleted.
using (var scope = services.CreateScope())
{
    scope.ServiceProvider.GetRequiredService<Context>().Database.EnsureCreated();
    var parameters = scope.ServiceProvider.GetRequiredService<IParameterService>();
    var group = parameters.AddParameterGroup("Forms", "Başvuru");
    // The default 5 is an int to match typeof(int); the tests show that a string "5" in this place
    // is refused with InvalidCastException.
    var definition = parameters.AddParameterDefinition("MaxForms", "En çok başvuru", group.Id, parameters.GetParameterScope("Tenant").Id, typeof(int), 5);
    parameters.SetParameter(definition.Id, "Tenant", 1, 9);
    var forUser = parameters.GetParametersForScope("User", 1).Single(m => m.ParameterDefinitionId == definition.Id);
    Console.WriteLine($"Parameter MaxForms: default {parameters.GetParameter("MaxForms", "Tenant", -1).Value}, set to 9 for tenant 1, read for its user 1: {forUser.Value}");
}
File.Delete(database);

try
{
    // The helper is read from the root provider, not from a scope. Only SmtpException is caught,
    // so any other failure of the send still ends the program with an error.
    await services.GetRequiredService<MailHelper>().SendMailAsync("Deneme", "<p>Merhaba</p>", "LorviVia", null, new MailAddress("ali@example.org"));
    Console.WriteLine("Mail sent through localhost:2525");
}
catch (SmtpException e)
{
    Console.WriteLine($"Mail not sent, no SMTP server on localhost:2525 ({e.Message})");
}

public class Meter
{
    /// <summary>
    /// ExcelHeader gives the sheet's column titles. Reading is a double, so the 7 of the second row
    /// is written and read back as a number.
    /// </summary>
    [ExcelHeader("Seri No")] public string Serial { get; set; }
    [ExcelHeader("Okuma")] public double Reading { get; set; }
}
