/*
 * Exposes one shared percentage circle scheme, SmartSignals, as a static readonly field.
 */
namespace FenvaRex.Mobile.Core.Schemes.PercentageProgressCircle
{
    public static class PercentageProgressCircleSchemes
    {
        public static readonly PercentageProgressCircleScheme SmartSignals;
    }
}
