using FenvaRex.Mobile.Core.Enums.Platforms;

namespace FenvaRex.Mobile.Core.Services.Device.Interfaces
{
    /// <summary>
    /// Host-facing: what only the phone platform knows about the device.
    /// </summary>
    public interface IPlatformDeviceInfo
    {
        Platform Platform { get; }

        bool PushNotificationsEnabled { get; }

        string OsVersion { get; }
    }
}
