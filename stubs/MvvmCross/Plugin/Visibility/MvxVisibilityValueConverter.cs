// Stands in for MvvmCross (own code written from its callers).
using System;
using System.Globalization;
using MvvmCross.Converters;
using MvvmCross.UI;

namespace MvvmCross.Plugin.Visibility;

/// <summary>
/// Visible when the value is "true-ish" (true, a non-zero number, a non-empty string, any other non-null object);
/// otherwise Collapsed, or Hidden when the parameter is true-ish.
/// </summary>
public class MvxVisibilityValueConverter : MvxValueConverter<object, MvxVisibility>
{
    protected override MvxVisibility Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (IsTrue(value))
            return MvxVisibility.Visible;
        return IsTrue(parameter) ? MvxVisibility.Hidden : MvxVisibility.Collapsed;
    }

    private static bool IsTrue(object value) => value switch
    {
        null => false,
        bool b => b,
        int i => i != 0,
        long l => l != 0,
        double d => d != 0,
        decimal m => m != 0,
        string s => !string.IsNullOrEmpty(s),
        _ => true
    };
}
