namespace ExtensionsLibrary.Helpers;

public static class RandomHelper
{
    /// <summary>
    /// A new positive id drawn from the shared random generator.
    /// </summary>
    public static int NewIdFromRandomInt()
    {
        return Random.Shared.Next(1, int.MaxValue);
    }
}
