/*
 * Class attribute that records a dependency injection lifetime; Inherited = false keeps subclasses
 * from picking it up.
 */
using System;
using MY.ApiCore.MinimalApi.Core;

namespace MY.ApiCore.MinimalApi.Attributes;

[AttributeUsage(AttributeTargets.Class, Inherited = false)]
public class HelperDefinitionAttribute : Attribute
{
	public DependencyInjectionType DependencyInjectionType { get; set; }
}
