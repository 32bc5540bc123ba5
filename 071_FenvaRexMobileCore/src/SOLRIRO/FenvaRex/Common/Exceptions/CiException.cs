using System;

namespace SOLRIRO.FenvaRex.Common.Exceptions;

/// <summary>
/// An error raised by the app's own code.
/// </summary>
public class CiException : Exception
{
    public CiException(string message) : base(message)
    {
    }

    public CiException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
