/*
 * Builds the article date label from two parts placed into the localized
 * ArticleDateTimeLabelFormat text: the date in local time, formatted to the device's 12-hour
 * setting, and the relative time from the base class. IDeviceInfoService must be injected before
 * Convert runs.
 */
using System;
using System.Globalization;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Converters.News.Abstractions;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Services.Device.Interfaces;

namespace FenvaRex.Mobile.Core.Converters.News;

public class ArticleDateTimeToStringConverter :
    DateTimeToTimeAgoStringConvert,
    IInjector<IDeviceInfoService>
{
    private IDeviceInfoService _deviceInfoService;

    public void Inject(IDeviceInfoService service)
    {
        _deviceInfoService = service;
    }

    protected override string Convert(DateTime value, Type targetType, object parameter, CultureInfo culture)
    {
        var formattedDate = FormatDate(value, culture);
        var howLongAgo = HowLongAgo(value, culture);

        return LocalizationProvider.GetText("ArticleDateTimeLabelFormat", formattedDate, howLongAgo);
    }

    private string FormatDate(DateTime value, CultureInfo culture)
    {
        // ToLocalTime treats an Unspecified-kind value as UTC, which matches the UTC comparison in
        // HowLongAgo.
        return value.ToLocalTime().ToGeneralShortDate(_deviceInfoService.Is12HourFormatEnabled);
    }
}
