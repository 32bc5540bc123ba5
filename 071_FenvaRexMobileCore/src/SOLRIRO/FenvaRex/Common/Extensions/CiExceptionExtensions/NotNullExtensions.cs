using System;
using System.Runtime.CompilerServices;
using SOLRIRO.FenvaRex.Common.Exceptions;

namespace SOLRIRO.FenvaRex.Common.Extensions.CiExceptionExtensions;

public static class NotNullExtensions
{
    /// <returns><paramref name="value"/>, when it is not null.</returns>
    /// <exception cref="CiException{ArgumentNullException}">When <paramref name="value"/> is null; named <paramref name="parameterName"/>, else the caller's expression.</exception>
    public static T NotNull<T>(this T value, [CallerArgumentExpression(nameof(value))] string parameterName = null) =>
        value is null ? throw CiException<ArgumentNullException>.WithParameterName(parameterName) : value;
}
