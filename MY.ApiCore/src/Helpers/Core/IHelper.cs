namespace MY.ApiCore.Helpers.Core;

/// <summary>
/// Marks a helper class; classes with [HelperDefinition] are registered under this type and under their own.
/// </summary>
public interface IHelper
{
}
