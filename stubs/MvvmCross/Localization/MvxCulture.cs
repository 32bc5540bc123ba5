// Stands in for MvvmCross (own code written from its callers).
using System.Globalization;

namespace MvvmCross.Localization;

internal static class MvxCulture
{
    internal static CultureInfo OrCurrent(CultureInfo culture) => culture ?? CultureInfo.CurrentUICulture;
}
