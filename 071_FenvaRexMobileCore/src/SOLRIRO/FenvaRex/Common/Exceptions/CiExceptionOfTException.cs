using System;

namespace SOLRIRO.FenvaRex.Common.Exceptions;

/// <summary>
/// An app error of the kind <typeparamref name="TException"/> (kept as <see cref="Exception.InnerException"/>), catchable by that kind.
/// </summary>
public class CiException<TException> : CiException
    where TException : Exception
{
    private CiException(TException exception) : base(exception.Message, exception)
    {
    }

    public TException Exception => (TException)InnerException;

    public static CiException<TException> Create() => new((TException)Activator.CreateInstance(typeof(TException)));

    public static CiException<TException> WithMessage(string message) =>
        new((TException)Activator.CreateInstance(typeof(TException), message));

    /// <summary>For argument exceptions: names the offending parameter.</summary>
    public static CiException<TException> WithParameterName(string parameterName)
    {
        Exception exception = typeof(TException) switch
        {
            var type when type == typeof(ArgumentNullException) => new ArgumentNullException(parameterName),
            var type when type == typeof(ArgumentOutOfRangeException) => new ArgumentOutOfRangeException(parameterName),
            var type when type == typeof(ArgumentException) => new ArgumentException(null, parameterName),
            _ => (Exception)Activator.CreateInstance(typeof(TException), parameterName)
        };

        return new((TException)exception);
    }
}
