/*
 * Two ForEach-style helpers that call an action for every item, one at once and one lazily,
 * yielding the action's results.
 */
using System.Runtime.CompilerServices;

namespace ExtensionsLibrary;

public static class IEnumerableExtensions
{
    /// <summary>
    ///     Executes side-effect on the given action for each item in the collection.
    /// </summary>
    /// <typeparam name="TSource">Element type</typeparam>
    /// <param name="source">Items to execute action for</param>
    /// <param name="executeAction">
    /// Execute action.
    /// </param>
    public static void Execute<TSource>(this IEnumerable<TSource> source, Action<TSource> executeAction)
    {
        // Chosen TSource, just to match signature of ForEach side-effect operator
        foreach (var item in source)
        {
            // This overload enumerates immediately and runs the action for every item before
            // returning.
            executeAction(item);
        }
    }

    /// <summary>
    ///     Executes side-effect on the given action for each item in the collection.
    /// </summary>
    /// <typeparam name="TSource">Collection element type.</typeparam>
    /// <typeparam name="TOut">Result of execute action.</typeparam>
    /// <param name="source">Items to execute action for.</param>
    /// <param name="executeAction">
    /// Execute action.
    /// Results are emitted with this function.
    /// </param>
    public static IEnumerable<TOut> Execute<TSource, TOut>(this IEnumerable<TSource> source, Func<TSource, TOut> executeAction)
    {
        // This overload is lazy: executeAction runs only as the result is enumerated, and runs
        // again on every new enumeration, so the side effects repeat.
        foreach (var item in source)
        {
            yield return executeAction(item);
        }
    }
}
