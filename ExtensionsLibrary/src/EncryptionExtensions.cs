/*
 * Encrypts a string with AES and returns Base64 text, and decrypts such text back with the same
 * key. Both methods build the same 16-byte IV and derive the key from the UTF-8 bytes of the key
 * string.
 */
using System.Security.Cryptography;
using System.Text;

namespace ExtensionsLibrary;

public static class EncryptionExtensions
{
    public static string EncryptString(this string plainText, string key)
    {
        var iv = new byte[16];
        using var aes = Aes.Create();
        // The key string must encode to 16, 24 or 32 bytes, or setting Key throws.
        aes.Key = Encoding.UTF8.GetBytes(key);
        aes.IV = iv;
        var encryptor = aes.CreateEncryptor(aes.Key, aes.IV);
        using var memoryStream = new MemoryStream();
        using var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write);
        // Disposing the writer inside this block closes the CryptoStream, which writes the final
        // padded block before the buffer is read below.
        using (var streamWriter = new StreamWriter(cryptoStream))
        {
            streamWriter.Write(plainText);
        }

        // MemoryStream.ToArray still works after the stream has been closed.
        return Convert.ToBase64String(memoryStream.ToArray());
    }

    public static string DecryptString(this string cipherText, string key)
    {
        var iv = new byte[16];
        var buffer = Convert.FromBase64String(cipherText);

        using var aes = Aes.Create();
        aes.Key = Encoding.UTF8.GetBytes(key);
        aes.IV = iv;
        var decryptor = aes.CreateDecryptor(aes.Key, aes.IV);
        using var memoryStream = new MemoryStream(buffer);
        using var cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read);
        using var streamReader = new StreamReader(cryptoStream);
        // A wrong key or altered data usually fails on padding with a CryptographicException, and
        // invalid Base64 throws FormatException earlier.
        return streamReader.ReadToEnd();
    }
}
