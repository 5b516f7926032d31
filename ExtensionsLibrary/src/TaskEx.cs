/*
 * Polls the clock every precision milliseconds until the target time, and cancellation ends the
 * wait with TaskCanceledException.
 */
namespace ExtensionsLibrary;

public static class TaskEx
{
    public static async Task DelayUntil(DateTime time, int precision, CancellationToken cancellationToken = default)
    {
        while (time > DateTime.Now)
            await Task.Delay(precision, cancellationToken);
    }
}
