/*
 * Platform-specific source of device facts that DeviceInfoService exposes unchanged.
 */
using FenvaRex.Mobile.Core.Enums.Platforms;

namespace FenvaRex.Mobile.Core.Services.Device.Interfaces
{
    public interface IPlatformDeviceInfo
    {
        Platform Platform { get; }

        bool PushNotificationsEnabled { get; }

        string OsVersion { get; }
    }
}
