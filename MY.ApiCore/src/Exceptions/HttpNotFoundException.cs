/*
 * Exception type for not-found failures, adding nothing to Exception beyond the standard message
 * and inner-exception constructors.
 */
using System;

namespace MY.ApiCore.Exceptions;

public class HttpNotFoundException : Exception
{
    public HttpNotFoundException() { }

	public HttpNotFoundException(string message) : base(message) { }

	public HttpNotFoundException(string message, Exception innerException) : base(message, innerException) { }
}
