/*
 * Contract for platform, locale, push notification and version information about the device and
 * app.
 */
using FenvaRex.Mobile.Core.Enums.Platforms;

namespace FenvaRex.Mobile.Core.Services.Device.Interfaces
{
    public interface IDeviceInfoService
    {
        Platform Platform { get; }

        bool Is12HourFormatEnabled { get; }

        bool PushNotificationsEnabled { get; }

        string TwoLetterISODeviceLanguage { get; }

        string GetOsVersion();

        string GetAppVersion();
    }
}
