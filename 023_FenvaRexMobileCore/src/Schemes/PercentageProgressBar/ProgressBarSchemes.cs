/*
 * Exposes one shared progress bar scheme, SmartSignals, as a static readonly field.
 */
namespace FenvaRex.Mobile.Core.Schemes.PercentageProgressBar
{
    public static class ProgressBarSchemes
    {
        public static readonly ProgressBarScheme SmartSignals;
    }
}
