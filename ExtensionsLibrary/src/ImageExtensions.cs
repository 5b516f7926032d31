using Newtonsoft.Json;
using QRCoder;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
#nullable disable
namespace ExtensionsLibrary;

/// <summary>
/// Image Extensions
/// </summary>
public static class ImageExtensions
{
    /// <summary>
    /// Creates a QR Code Image from the given Object.
    /// If the Object is a string, it will be converted directly.
    /// Else it will be serialized as JSON.
    /// </summary>
    /// <param name="qrObject">The Object to encrypt as QR Code.</param>
    /// <param name="pixelsPerModule">The Pixel size of a single QR modul.</param>
    /// <param name="darkColor">Defines which color do dunk areas have.</param>
    /// <param name="lightColor">Defines which color do light areas have.</param>
    /// <param name="icon">An icon to show at the center of the QR Code. Default is <c>null</c>. Recommended to use a PNG image, allows binary transparency.</param>
    /// <param name="iconSizePercent">The size of the icon relative to the QR Code image, in percent. Allowed values are from 1 to 100. Default is 15.</param>
    /// <param name="iconBorderWidth">The width of the padding to draw around the icon, measured in pixels. Default is 0.</param>
    /// <param name="drawQuietZones">Flag indicating whether the QR Code quiet zones should be rendered in the icon background color.</param>
    /// <param name="iconBackgroundColor">Determines the color of the background of the icon area. If value is null, it will be the same as the <paramref name="lightColor"/> value. Default is <c>null</c>.</param>
    /// <returns>Returns the QR Code Image as Byte Array in .bmp Format.</returns>
    /// <exception cref="JsonSerializationException"></exception>
    public static byte[] CreateQrCodeImage(this object qrObject, int pixelsPerModule, Color darkColor, Color lightColor, Bitmap icon = null, int iconSizePercent = 15, int iconBorderWidth = 0, bool drawQuietZones = true, Color? iconBackgroundColor = null)
    {
        using var qrGenerator = new QRCodeGenerator();

        string plainText;

        // A string goes in as-is, so it is not wrapped in JSON quotes. Anything else, null
        // included, goes through the JSON serializer.
        if (qrObject is string text)
            plainText = text;
        else
            // Serialize Object
            plainText = JsonConvert.SerializeObject(qrObject,
                Formatting.Indented,
                new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore,
                });

        // Level L has the least error-correction redundancy, so a given text fits in the smallest
        // symbol. A higher level makes the same text need more modules. Any icon drawn over the
        // centre has to be absorbed by this redundancy.
        using var qrCodeData = qrGenerator.CreateQrCode(plainText, QRCodeGenerator.ECCLevel.L);

        // Create Image
        using var qrCode = new QRCode(qrCodeData);

        // Each module is drawn as a square of pixelsPerModule pixels. For example, a 21 x 21
        // module symbol at 10 pixels per module is 210 pixels wide before any quiet zone.
        using var bitmap = qrCode.GetGraphic(pixelsPerModule, darkColor, lightColor,
            icon, iconSizePercent, iconBorderWidth, drawQuietZones, iconBackgroundColor);

        // The XML doc promises BMP bytes, so changing the format changes what every caller
        // receives.
        return bitmap.ImageToBytes(ImageFormat.Bmp);
    }

    /// <summary>
    /// Creates a QR Code Image from the given Object and saves it to the given path.
    /// </summary>
    /// <param name="qrObject">The Object to encrypt as QR Code.</param>
    /// <param name="toFile">Path that the image gets saved at.</param>
    /// <param name="pixelsPerModule">The Pixel size of a single QR modul.</param>
    /// <param name="darkColor">Defines which color do dunk areas have.</param>
    /// <param name="lightColor">Defines which color do light areas have.</param>
    /// <param name="icon">An icon to show at the center of the QR Code. Default is <c>null</c>. Recommended to use a PNG image, allows binary transparency.</param>
    /// <param name="iconSizePercent">The size of the icon relative to the QR Code image, in percent. Allowed values are from 1 to 100. Default is 15.</param>
    /// <param name="iconBorderWidth">The width of the padding to draw around the icon, measured in pixels. Default is 0.</param>
    /// <param name="drawQuietZones">Flag indicating whether the QR Code quiet zones should be rendered in the icon background color.</param>
    /// <param name="iconBackgroundColor">Determines the color of the background of the icon area. If value is null, it will be the same as the <paramref name="lightColor"/> value. Default is <c>null</c>.</param>
    public static void CreateQrCodeImageToFile(this object qrObject, string toFile,
        int pixelsPerModule, Color darkColor, Color lightColor, Bitmap icon = null, int iconSizePercent = 15,
        int iconBorderWidth = 0, bool drawQuietZones = true, Color? iconBackgroundColor = null)
    {
        // This takes the same defaults as CreateQrCodeImage, so both produce identical images for
        // identical arguments.
        var bytes = CreateQrCodeImage(qrObject, pixelsPerModule, darkColor, lightColor,
            icon, iconSizePercent, iconBorderWidth, drawQuietZones, iconBackgroundColor);

        // An existing file at toFile is overwritten. The directory must already exist, or the
        // write throws.
        File.WriteAllBytes(toFile, bytes);
    }

    /// <summary>
    /// Creates a QR Code Image from the given Object.
    /// If the Object is a string, it will be converted directly.
    /// Else it will be serialized as JSON.
    /// The Method sets an Welvotro Logo into the middle of the QR Code.
    /// </summary>
    /// <param name="qrObject">The Object to encrypt as QR Code.</param>
    /// <param name="pixelsPerModule">The Pixel size of a single QR modul.</param>
    /// <param name="darkColor">Defines which color do dunk areas have.</param>
    /// <param name="lightColor">Defines which color do light areas have.</param>
    /// <returns>Returns the QR Code Image as Byte Array in .bmp Format.</returns>
    /// <exception cref="JsonSerializationException"></exception>
    public static byte[] CreateQrCodeImageWithWelvotroLogo(this object qrObject, int pixelsPerModule, Color darkColor, Color lightColor)
    {
        // The "as" cast yields null if the decoded image is not a Bitmap. A null icon is the same
        // as this method's default of no icon.
        var welvotroLogo = ImageFromBase64(WELVOTRO_LOGO_BASE64) as Bitmap;

        // Passing lightColor explicitly gives the same background the null default would. Size 20
        // percent and border 1 are fixed here. drawQuietZones keeps its default of true.
        return CreateQrCodeImage(qrObject, pixelsPerModule,
            darkColor, lightColor, icon: welvotroLogo, iconSizePercent: 20,
            iconBorderWidth: 1, iconBackgroundColor: lightColor);
    }

    /// <summary>
    /// Converts an image to a byte array, using the given <see cref="ImageFormat"/>.
    /// </summary>
    /// <param name="img">The image to convert.</param>
    /// <param name="format">The format of the image after the conversion.</param>
    /// <returns>The formatted image as byte array.</returns>
    /// <exception cref="ArgumentNullException"></exception>
    /// <exception cref="ArgumentException"></exception>
    public static byte[] ImageToBytes(this Image img, ImageFormat format)
    {
        // The stream only collects the encoded bytes and is disposed once they have been copied
        // out.
        using var ms = new MemoryStream();
        // The encoder for the given format writes the whole image into the stream.
        img.Save(ms, format);
        // ToArray copies only the bytes written, not the stream's spare capacity, and ignores the
        // current position.
        return ms.ToArray();
    }

    /// <summary>
    /// Converts byte array to an image.
    /// </summary>
    /// <param name="bytes">The byte array to convert to an Image.</param>
    /// <returns>The converted Image.</returns>
    /// <exception cref="ArgumentNullException"></exception>
    public static Image ImageFromBytes(byte[] bytes)
    {
        // https://learn.microsoft.com/en-us/dotnet/api/system.drawing.bitmap.-ctor?view=netframework-4.8.1#overloads

        // The bitmap reads from the stream for as long as it lives, so the stream is left open.
        var ms = new MemoryStream(bytes);
        return new Bitmap(ms);
    }

    /// <summary>
    /// Converts an Image to a Base64 String.
    /// </summary>
    /// <param name="img">The Image to convert to Base64 String.</param>
    /// <param name="format">The Format of the original Image.</param>
    /// <returns>Returns the Image as Base64 String.</returns>
    public static string ImageToBase64(this Image img, ImageFormat format)
    {
        // The bytes are in the given format. ImageFromBase64 accepts any format Image.FromStream
        // can read, so the format is carried inside the text.
        return Convert.ToBase64String(ImageToBytes(img, format));
    }

    /// <summary>
    /// Converts a Base64 string to an Image.
    /// </summary>
    /// <param name="base64String">The Base64 string to convert.</param>
    /// <returns>Converted Image as <see cref="IDisposable">.</returns>
    /// <exception cref="ArgumentNullException"></exception>
    /// <exception cref="ArgumentException"></exception>
    public static Image ImageFromBase64(string base64String)
    {
        // Null input throws ArgumentNullException. Text that is not valid Base64 throws
        // FormatException before any stream is created.
        byte[] imageBytes = Convert.FromBase64String(base64String);
        // The stream wraps imageBytes directly, starting at offset 0 and covering its full length. The
        // image reads from it for as long as it lives, so it is left open.
        var ms = new MemoryStream(imageBytes, 0, imageBytes.Length);

        ms.Write(imageBytes, 0, imageBytes.Length);
        // Passing true applies colour-management data embedded in the image, if there is any.
        return Image.FromStream(ms, true);
    }

    /// <summary>
    /// A Base64 String for the Welvotro Logo.
    /// </summary>
    private const string WELVOTRO_LOGO_BASE64 = "iVBORw0KGgoAAAANSUhEUgAAAQIAAACWCAYAAAA1z4axAAAAAXNSR0IArs4c6QAAAARnQU1BAACxjwv8YQUAAAAJcEhZcwAADsQAAA7EAZUrDhsAABSWSURBVHhe7Z296zVHFcfzJ1jYCoqlhVpaCCkFC60EG7UQRLAQxUp8wUKxSbQRwUcFwSBaPFXQIPiCIbEwKiS+IEIMAVNEiCHGx5iYn3zucycMm7NnZ2bPzJy993zhC8/Db+/u3N2Zz86ZOTP3nptQKHT1OoHgznc+ePOvz78l3GBNzz38yM0v3vgml376m7fOpdyvP3/iU+I1LPzkV+87X+X1+vmf/n5zz4dvhXeYe4gCBDutyTMI7jz19LmU+/TyP58Xz2/lAEFfBwiMrMkrCH5z73vOJdyvZx74oXgNKwcI+jpAYGRNXkFgGRYAFekaVg4Q9HWAwMiavILAKix44fEnxPNbOkDQ1wECI2vyCALLsOCvn/2ieA1LBwj6OkBgZE0eQWAZFjz81reJ17B0gKCvAwRG1uQRBFZhwbMP/kQ8v7UDBH0dIDCyJm8gsAwLnvjQR8VrWDtA0NcBAiNr8gYCq7Cgd+5A7gBBXwcIjKzJGwiswgKAIp2/hwMEfR0gMLImTyCwDAt65w7kDhD0dYDAyJo8gcAqLBiRO5A7QNDXAQIja/IEAquwYETuQO4AQV8HCIysyQsILMOCEbkDuQMEfR0gMLImLyCwCgtG5Q7kDhD0dYDAyJq8gIDpPguNyh3IHSDo6wCBkTV5AAGN10IjcwdyBwj6OkBgZE0eQMB+ARYamTuQO0DQ1wECI2vyAAKrsGBk7kDuAEFfBwiMrGk2CKzCgtG5A7kDBH0dIDCyptkgsAoLRucO5A4Q9HWAwMiaZoPAKiwYnTuQO0DQ1wECI2uaCQKrsKD35qRbDhD0dYDAyJpmgsAqLJiRO5A7QNDXhwTBi19++8nS32ZZ00wQWIQFrE+Qzj3SAYJbN2/+9A9uPvn9R8W/7fWhQEDjf+WPD50KjF7+7Y/cAEHTLBBYhQWzcgdyBwhunSCA3v/1n4p/3+NDgeB/z/zhVNhcgEE6drQ1zQKBVVjw63e+Szz/SAcIbt387ql/nL7vcy++dPOOz90Wj2n1YUDA239N//7Ge8XPjLSmWSCwCAtm5g7kvnYQEBbkevLZF27e8PHvice2+BAgeOlnXzsVck0eyq1pBgiswoKeP2xa40sEwb1fefDm9mN/K+rqp7AgFz0E6dgWuwfBf25/5lRATQGC19sqLJiZO5D70kDwhduPnUt/c/ORb/1SPCY3PQBJ3/3VX8Tja+0aBJRnS68+97T42dHWNAMEFmHB7NyB3JcEAhpvEvH+Vhef8QBNFjMJ3UHw4n3vPsX3NNikV+88fxrk065H3M9xW7rzwMfEz4+2ptEgsAoLmDak7Bbem4dwKSBYdvHpGUjH5c7Bsaa9MwldQbAV26NXnnz0BIv8c0wJ5uBYE+fPPzfTmmgIUuXuZauwwEoW3/8SQMCYQK6SGJ/eAr2GLe2dSegGAm2Ufyne/GnkHwhI04RLcf7lNWda00gQENN7EiGKxfTj0UFAg87jfBouMwHSsbkZPygVYGmdSegCgv8+8u3TSWtED2CZMLQmQOElkShZ00gQMMrvSVYrFo8OgjwkqHl7rw0Srqn1XpiDgHO0qmRMgGO8QQBrGgkCNhb1IsvvfXQQtCQD1fQGcrXMJJiCoDS2b1UeQnizplEg8BQWEBJYTj0eHQTkC9BAa7ruqXG2qGRKMrcpCFpCghqRUyBd14M1jQKBp7DAerXiJQwW1ng5sNgiziGdW7IZCPaEBCUCMtJ1vVjTKBB4CQt6/O7BtYFgT28gqSYMMQFB75DAy8IizZpGgMBLWEDuQY9sxGsCQevYgKTSe2MCgpKR/j2yAgHfj9yDl378JfMBR00jQOAlLPj9+z4glm+vrwkEtTMFWyoZL9gNAjL7Rmhv3sAyr+E0XblIZNpjTSNA4CEs6LlvwbWAIF+DYCXAIl0r9y4QnEKCgik/K7UOFq4lN5HVKB3fYk29QeAhLGC5co+QIPkaQECCEXF9D231CnaBoHdIIKl2bcHW6kXpMy3W1BsEHsKC3j98cg0gSI2xh7bSmZtBMCokWKoml6BkCbP0uRZr6g2C2WEBjVQql6W9g4BFP+QKtKb4SvsNWEtLaW4CAbH1yJBgqVN24UZ8X7J6kVRl6bMt1tQTBLPDglE7GHkGQb46sGT9wNI9Q4Jc2nLlJhAQW8+Wtt5gxhJmTT1BMDMsIHtw1G8hegQBb/+UOoxay5Gfo6fosUjXx9UgYOrNi6TBPuAwY/Wipp4gYFEP5+fNPFojfwLNIwiW+wTUZPIl3//Q4+dP95c2e1AFgtkhgaS8QZdCwHK2IFlT7zGCpXlLM59Pb4EGxLQeZcAWOxeh0d/JGwiW03w0aOk4zZaJQ6WSyoGrQOAhJJBEL+VUvolLmDWNbjSaLcYUrPYYqLEnEBDT52rZB4DU3xHjAktJZcHFIPAUEkgqgRS9mV6rFzV5AoHFmIL1gqISewIBsXZSCwRGDQ5KWhvMLAYBb9EZeQOWKhkDabUmTyDYO9XYY0FRib2AgEaf1AKB5QDjaEllwsUgSGak3ds4QYl6L2HW5AUEe8MC6z0GauwFBLxRGXQr2XR06dkQQFK5cDUI8NF6B9YzBJI1eQHB3t2NZ4QEyd4GC2vtAQKEI1LZcBMIknnLeu8dWK1c3LImLyDYs7vx7B9CPTIIGBi0XlHYIu0+7QIBZkqxZMpuhnrNEEjW5AUErVOHvfYYqPFRQTBrdkCSNsW5GwTJvbcpqxU9FctlxlvW5AEE5BW0qtceAzU+Ighm5Alo0n4ExQwE2NNAYs+pQsmaPICArn2LaIDS+Ub7SCBgPKDk14lGS5vhMAUBPuX5d9y2rEanXkGEBifTva+Vl59Ex0cBAWnGHsYDltLWGWBzEGAan5dxgxgsvJty3KJRC4pK7B0EvG1HrhuoVdeNSba8tjPQaI0IETTNBoHWiNY0ckFRiT2DgEbmsReQpE0bJncFAfYAg2vPI6hdmeghlFnaIwgIA1ID8qyS5KfuIMCzYcCYhVQuS2ua2bBYHFSjGQuKSuwJBEcBAKI3oA0SJu8CAQuRaOQlA3KzFy1JZbK0ppkgoItfI28hQfJsENCYvIcAkkpToZtBkO8HyBu3JA6f2TOQymNpTTNBULPIaNaCohLPAgFz70wFekkKqhVpzdL3WroJBDT6pZiqK1nYMwsGUlksrWkWCGoWGc1cUFTiWSAYsalobwEy6bvlrgbBKU9ASRril4Skz+UeDQOmMqVyWFrTLBDU7D0wc0FRiWeGBh6Tg2q1BYMqEDAWUJIsREOXPp88Os9gxA+oapoFgtKwgMVI0uc9efYYwSXAwGQX49rGWwKDUenI15pHULLIyMOCohLPBgG+BBisJRYVg6ClO78FA67XWz02KpWsaQYISvce8LCgqMQeQIAvAQbS4qMiEOyJ6bcGEBlT6KkRvQGsaQYISvYemL3HQI29gIBpxNkbjOwVMyAsj86/1yYI8mnCVmk9Ddxrd+SSgUsra5oBgq1FRr1/tNTaXkCALxEGKggsIIC2VgH2+L2ErbDE2ppGg6BkkZGnBUUl9gQCfAkwIDkqZR2ugmBrmrBWW7G6ZebhaAhgTaNBsLX3AI1K+pxnewMBvgQYUH6+hwiCXr9olH6IZM0WIcIMCGBNo0GghQWe9hiosUcQYE9bkbUKGCSgvQaCnnP8pxBB2T6Mv+3RLAhgTSNBoC0y8rqgqMReQYAvAQZJr4Ggd6LPVmNtnUWYCQGsaSQItEVGXhcUldgzCPClwOAEglFbjGlTei2JRrMhgDWNBMHa3gOjwxNrewcBvgQYnEAwQiWNtma2wgMEsKZRjXBtkZH3BUUlPgIIMMk6R9YQENQs/rFY0zDSmkaBYG2RkfcFRSU+CggwMLDsGXAuvuMIdQcBDVvLJVh6q1fgCQJY0ygQSIuMPO8xUOMjgQDzG4kWjZfdh5neGzVV2RUExPwtqb5rvQJvEMCaRoBACgsuISRIPhoIklnk09I74DuxJVp+LmDQewyiKwiWGYullnoFHiGANY0AgbTI6CgLikp8VBAkA4StNzqNnEVNeerv0r0HJLuBgMYsNZxS572CrYSkmdY0AgTLRUZHWlBU4qODIJm3Om969gZgP0HMmILW+JcGKr3UBQQWb++UerwXKL2taQQI8r0HjrLHQI0vBQRWBiA9ZA4Cq18YYoDROwSwpt4gWP7A6dEWFJU4QPB699gbwRQETBPWzBBcgjX1BkG+yIgGIx1zdAcIZFvPJJiBYGs9waVaU28QpEVGR11QVOIAgWzGHCx/a8EMBKN2BPJmTT1BkO89cIkhQXKAYN2WMwkmIDhCLN/LmnqCIDWQIy8oKnGAQLdVavNuEDDNx8rBa7Umuu5U5B4mcxDQSH+7JPMd10TXOE3FXbMtxgtMBwtDodAxdVUgIJ4iKYOBltS1Is4irzsUSkr1hHUDqZ7wb96+PbP7ZuqqQHD/Q4+/9mBzA4ZQKGmZ65+bv12irgoE2gNm4CkUIt6W6kfuS+wVBAjODhCEUMlMxCXWlQDB2QGCECoBwYj9AUYrQHB2gCCE6PZL9SP5UseTAgRnBwhCSSzqkeoIvoQfQ5UUIDg7QBDKtUxWYsbJMrffmwIEZwcIQtesAMHZRwIBbybK6+UNxeCZp/KE6jUdBAzOaA00mWMwGV901Voabsl1ejhtU4XZqoo4s6XR0ODybDfM/2eNYvM98izNlvLw/DkP9yXdo/x8mvlML1G/qGupTPy7ts7xjAkp0nlKtyXjno4ei5gOgrVsv1LXPKCaSjbCtWmra+Wngs3QEgLJPJMt8cxYOSd9vsY9IEgDlq6FSwBOI67Zi1Dy6NmJ6SCgIUg3otY0kq2H5A0EyTx07sOWpM8mz5BUDsx91sSbXPpci1t6hlvSXk7am7q0d1vqkboYEGAalPaG8AqCZMqn9Q6kzyTPkFQOrIHA+hn0AIFWJ9eAzXNb6yG1eqQuCgRYg4F3EGBtownp+OQZksqB10Bg2RNI9gKCvaGA5JGaDgK689YkXauIRwABXut+Sscmz5BUDizdfy3ubjVjLKXjKzWqBQHPSzp2j612HirVdBAgHiZk18zN5iFwg0rAwWeW0kBAXLi8ppVry04FlyQdmzxDUjmwBAKtcWHuC4OMNc+hBwRQLQi2XjA8zzRbJH0PyaPlAgQtosJojUoaudYe2Mibv1V2LIU30nHJMySVA0sg0O493epejbpFtSCQjksumUHxoMOCAGldMmlKzQsIEA1dgwGwWEo6LnmGpHJgCQS8FaVjsScIoBoQaCHPrGndFh0aBEhrTEt5AgGyfPPMkFQOLIFAOi7Zm2qeC/VGOg5L98GrzEDADeEtlmeIJUs3aYSX0soyAwRaJZK6lNJxyTMklQNzn5eSjkv2pgBBpbgJVFjpJnjwUkcCwREak1QOLJVd67kdOTQgxJOOwxcfGvDltUblxUsFCGwllQNLZdfuvbcBtRoQIOm4ZMaxjqBqEPDFtka8vXipAIGtpHJgqexbyUR8hrq1lgw2UrUg2EomAnRsmV+yTmGWqkCgVVyPXipAYCupHFgq+8i6wwwFZcA0XABT0whrQaAdb22gw/ciJ4XrAhiL0KoYBFzsKD2B5KW4gdJxOEBQL6kcWCo70u7/CNOISrrqtSDw0DYAw546XAwCZgSkAuTmZtAN4mZTqBHdPK1yLRUgsJVUDrwGAhrMVjd6hCmDVjdrQYA4n4cXJUBo6SEUg2DrAa7doN4KENz1DEnlwGsgQFRS7TmMMo12DQYtIECcT0ucGmXaai0MikEgXTC5pLvVSwGCu54hqRxYA0ESdWZ2owEGUoNpBQHifBwzu3dQ8gxyFYFAq7DQZ6YCBHc9Q1I5cE0l5C1Kw+EzMxqP1LD3gCAXA3kpwU46V2/X1OndIOCLzpR2k5fSjg0Q1EsqB5bK3iLuzx7TaLdCWuCzlBUI1kSvQSpvqRNgtnpUjBeUajcILG7MHgUI7nqGpHJgKxBYiTBEKmfy8tn3BoGltjJ7SxUgODtAUC+pHNgbCJDWYHjD5joSCJDFys4AwdkBgnpJ5cAeQVDTuI8GAot6vRsENXFID2k0XOpIIJDy77V4d0b5pXLgAMFYuQDB2hTMCGnlwktp+e5Sw+strbsqVTjtgbfMHe+VVA4cIBirYSBA0kWSZ1TCreQNqTJuZUeOzIfYGsCSdijaKj/3Y+R3kMqAPYKgprEcCQS0O23atVTFINiahhlVCfniPIytOWdpWhN4SMfmJtRZyzizEOfmGtK1c0uLZEp3AubecA3uE/CgovewdG3sCQTcs637vXzeRwEBz0Brl9LU6JqKQbD1BstNRaAhctOsTDd6C0a51xpz6TkAG99DKkuLOZfWg8mtNSQtnPDitfJTh6R708M0/pJnzTNZis9Lx2L+thQvJ4CbX7+nS+tSTbhbDAJUWpFnm0qwJu1N5sWUcU1UOu/PQQIBFVg6dralXqxWVv62FN9XOna2a5ZeV4GAt+xWl3y2eQtsjVdog4azLYU0S/EcanpHoy2BwGNjkcqJakEgHTfbUjk1VYEAeYZBCQSSPMKgBAJJfE+vQDsCCCjPWl05Oghq6lFSNQgQXQ5PsSpg4gGVQiCJjDIP3WzKoIUDmngWPHhP4YJnEFBXpBmZXBoIpM9Kx83wnnrUBIKk2ZWQHgAPphYASwEExhVG9nS4FtdcprfuEb21NCBHw0seHUZIIJj54kj3unRWi/sonQfzt6VmQphrc29bAZC0CwS5gAKVmkq4rIgW5kGmc/Ol9zb+NeWNiRsslaXFAJNzcm6pMh1N3H+pYmK+71Icb3k/NVvcaz6fN/D00pHENaifUlmsTbkwba1mMHBLZiAIXZeoiHnjz02FDR1LAYJQk2jsEgRwy2BVaK4CBKEqpS6+BIDk0lg85EcBgisWsW1NRpzWC8jda/wm1E8BgisVA65SI97rCAuOqQDBlYo3vNSQ97gmoSvkSwGCK5U1CJhqu4Rp0WtVgOBKZQkC5tCjJ3BsBQiuVAwSSo261GTrWWS0hXwoQHCl4g1emw3HQCAAicZ/eQoQhEJXr5ub/wP2zTCmo8KbDgAAAABJRU5ErkJggg==";
}
