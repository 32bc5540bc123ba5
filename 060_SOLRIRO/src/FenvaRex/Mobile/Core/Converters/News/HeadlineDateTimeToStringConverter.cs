/*
 * Headline converter that outputs only the relative-time text from HowLongAgo, such as JustNow
 * under one minute.
 */
using System;
using System.Globalization;
using FenvaRex.Mobile.Core.Converters.News.Abstractions;

namespace FenvaRex.Mobile.Core.Converters.News;

public class HeadlineDateTimeToStringConverter : DateTimeToTimeAgoStringConvert
{
    protected override string Convert(DateTime value, Type targetType, object parameter, CultureInfo culture)
    {
        return HowLongAgo(value, culture);
    }
}
