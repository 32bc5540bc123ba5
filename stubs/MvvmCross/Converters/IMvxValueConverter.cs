// Stands in for MvvmCross (own code written from its callers).
using System;
using System.Globalization;

namespace MvvmCross.Converters;

public interface IMvxValueConverter
{
    object Convert(object value, Type targetType, object parameter, CultureInfo culture);
}
