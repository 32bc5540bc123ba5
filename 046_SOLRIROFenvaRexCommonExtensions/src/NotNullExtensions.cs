using System.Runtime.CompilerServices;

namespace SOLRIRO.FenvaRex.Common.Extensions
{
    public static class NotNullExtensions
    {
        // The name is taken "in": files importing both namespaces then bind to CiExceptionExtensions' by-value overload (the better match).
        public static T NotNull<T>(this T value, [CallerArgumentExpression(nameof(value))] in string parameterName = null) =>
            CiExceptionExtensions.NotNullExtensions.NotNull(value, parameterName);
    }
}
