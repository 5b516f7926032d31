/*
 * Service lifetimes, numbered 0 to 2: singleton, scoped, transient.
 */
namespace MY.ApiCore.MinimalApi.Core
{
    public enum DependencyInjectionType
    {
        Singleton = 0,
        Scoped = 1,
        Transient = 2
    }
}
