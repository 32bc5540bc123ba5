// Stands in for MvvmCross (own code written from its callers).
using System;
using System.Globalization;

namespace MvvmCross.Converters;

public abstract class MvxValueConverter<TFrom, TTo>
{
    protected abstract TTo Convert(TFrom value, Type targetType, object parameter, CultureInfo culture);
}
