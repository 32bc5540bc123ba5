// Stands in for MvvmCross (own code written from its callers).
using System;
using System.Globalization;
using MvvmCross.Localization;

namespace MvvmCross.Converters;

public abstract class MvxValueConverter<TFrom, TTo> : IMvxValueConverter
{
    /// <summary>Converts a bound value; null stands for default(TFrom), a missing culture for the current UI culture.</summary>
    object IMvxValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        Convert(value is null ? default : (TFrom)value, targetType, parameter, MvxCulture.OrCurrent(culture));

    protected abstract TTo Convert(TFrom value, Type targetType, object parameter, CultureInfo culture);
}
