/*
 * Base for MvvmCross value converters that turn a DateTime into relative-time text. The two
 * injected services feed HowLongAgo, which subclasses call from Convert. Both Inject methods must
 * run before conversion, because HowLongAgo uses one service or the other depending on the age.
 */
using System;
using System.Globalization;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using Humanizer.DateTimeHumanizeStrategy;
using MvvmCross.Converters;
using SOLRIRO.FenvaRex.Common.Providers;

namespace FenvaRex.Mobile.Core.Converters.News.Abstractions;

public abstract class DateTimeToTimeAgoStringConvert :
    MvxValueConverter<DateTime, string>,
    IInjector<ILocalizationProvider>,
    IInjector<IDateTimeHumanizeStrategy>
{
    private const int OneMinute = 1;
    protected ILocalizationProvider LocalizationProvider;
    private IDateTimeHumanizeStrategy _strategy;

    public void Inject(ILocalizationProvider service)
    {
        LocalizationProvider = service;
    }

    public void Inject(IDateTimeHumanizeStrategy service)
    {
        _strategy = service;
    }

    protected string HowLongAgo(DateTime value, CultureInfo culture)
    {
        // Any difference under one minute gives the JustNow text, including negative differences
        // for future values; e.g. 40 seconds ago is 0.67 minutes, while 5 minutes ago goes to the
        // strategy.
        var timeAgoUtc = (DateTimeProvider.UtcNow - value).TotalMinutes;
        return timeAgoUtc < OneMinute ? LocalizationProvider["JustNow"] : _strategy.Humanize(value, DateTimeProvider.UtcNow, culture);
    }
}
