/*
 * Outcome of realised profit and loss: Win is 0 and Loss is 1.
 */
namespace FenvaRex.Mobile.Core.Enums.Localytics
{
    public enum RealisedProfitAndLossType
    {
        Win,
        Loss
    }
}
