/*
 * Class-level attribute carrying endpoint settings: flags for automatic creation and mapping, a
 * DTO type and allowed roles, with authorization required by default.
 */
using System;

namespace MY.ApiCore.MinimalApi.Attributes;

[AttributeUsage(AttributeTargets.Class)]
public class EndpointDefinitionAttribute : Attribute
{
    public bool AutomaticEndpointCreation { get; set; }
	public bool AutomaticMapping { get; set; }
    public Type DtoType { get; set; }
    public string AuthorizedRoles { get; set; } = string.Empty;
    public bool RequireAuthorization { get; set; } = true;
}
