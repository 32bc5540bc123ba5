/*
 * Orientation values read by Constants.Layout.Dimensions.FromDeviceOrientation; only Portrait is
 * declared.
 */
namespace FenvaRex.Mobile.Core.Common
{
    public enum DeviceOrientation
    {
        Portrait
    }
}
