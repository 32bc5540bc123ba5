using System;
using SOLRIRO.FenvaRex.Common.Exceptions;

namespace SOLRIRO.FenvaRex.Common.Extensions.CiExceptionExtensions;

public static class NotNullExtensions
{
    /// <returns><paramref name="value"/>, when it is not null.</returns>
    /// <exception cref="CiException{ArgumentNullException}">When <paramref name="value"/> is null.</exception>
    public static T NotNull<T>(this T value, string parameterName) =>
        value is null ? throw CiException<ArgumentNullException>.WithParameterName(parameterName) : value;
}
