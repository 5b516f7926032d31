/*
 * For a response whose status is not a success, the body text is read and thrown as the
 * HttpRequestException message; a successful response is left unread.
 */
namespace ExtensionsLibrary;

public static class HttpClientExtensions
{
    public static async Task EnsureSuccessStatusCodeSafeAsync(this HttpResponseMessage response)
    {
        if (!response.IsSuccessStatusCode)
        {
            // content cannot be read synchronously (only async)
            // if we need to see the failed response contents (because URL doesn't say it)
            // .. this is the only way using HttpResp EnsureSuccessStatus
            throw new HttpRequestException(await response.Content.ReadAsStringAsync());
        }
    }
}
