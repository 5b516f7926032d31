/*
 * Declares an empty public class in the shared core namespace, with no members.
 */
namespace MY.Shared.Core;
public class Globals
{
}
