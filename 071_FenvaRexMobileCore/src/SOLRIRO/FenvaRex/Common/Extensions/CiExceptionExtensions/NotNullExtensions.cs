/*
 * Returns the value unchanged when it is not null. Otherwise it throws a CiException wrapping an
 * ArgumentNullException named after the captured argument text; a call written as
 * settings.Url.NotNull() reports "settings.Url".
 */
using System;
using System.Runtime.CompilerServices;
using SOLRIRO.FenvaRex.Common.Exceptions;

namespace SOLRIRO.FenvaRex.Common.Extensions.CiExceptionExtensions
{
    public static class NotNullExtensions
    {
        public static T NotNull<T>(this T value, [CallerArgumentExpression(nameof(value))] string parameterName = null) =>
            value is null ? throw CiException<ArgumentNullException>.WithParameterName(parameterName) : value;
    }
}
