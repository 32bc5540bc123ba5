/*
 * Answers device questions by passing platform facts through from IPlatformDeviceInfo and reading
 * locale settings from the current culture. The app version comes from assembly metadata.
 */
using System.Globalization;
using System.Reflection;
using FenvaRex.Mobile.Core.Enums.Platforms;
using FenvaRex.Mobile.Core.Services.Device.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Mobile.Core.Services.Device
{
    [SingleInstanceIoCRegistration]
    public class DeviceInfoService : IDeviceInfoService
    {
        private readonly IPlatformDeviceInfo _platformDeviceInfo;

        public DeviceInfoService(IPlatformDeviceInfo platformDeviceInfo)
        {
            _platformDeviceInfo = platformDeviceInfo;
        }

        public Platform Platform => _platformDeviceInfo.Platform;

        /// <summary>
        /// True when the current culture's short time pattern contains a lowercase h, e.g. "h:mm
        /// tt" in en-US; a pattern such as "HH:mm" gives false.
        /// </summary>
        public bool Is12HourFormatEnabled => CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern.Contains('h');

        public bool PushNotificationsEnabled => _platformDeviceInfo.PushNotificationsEnabled;

        /// <summary>
        /// Uses the UI culture, which can differ from CurrentCulture used for the time format
        /// above.
        /// </summary>
        public string TwoLetterISODeviceLanguage => CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;

        public string GetOsVersion() => _platformDeviceInfo.OsVersion;

        public string GetAppVersion()
        {
            // GetEntryAssembly can return null, in which case this service's own assembly supplies
            // the version.
            var assembly = Assembly.GetEntryAssembly() ?? typeof(DeviceInfoService).Assembly;
            // Prefers the informational version string, falls back to the assembly version, and
            // returns null if neither is present.
            return assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion
                   ?? assembly.GetName().Version?.ToString();
        }
    }
}
