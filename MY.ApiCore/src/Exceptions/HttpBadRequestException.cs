/*
 * Exception type for bad-request failures, with the three standard constructors that pass the
 * message and inner exception on to Exception.
 */
using System;

namespace MY.ApiCore.Exceptions;

public class HttpBadRequestException : Exception
{
    public HttpBadRequestException()
    {

    }
    public HttpBadRequestException(string message) : base(message)
    {

    }
    public HttpBadRequestException(string message, Exception innerException) : base(message, innerException)
    {

    }

}
