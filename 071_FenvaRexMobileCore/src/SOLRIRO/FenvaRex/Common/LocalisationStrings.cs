/*
 * Localization keys for shared texts such as take profit, stop loss and associated orders; each
 * value equals its constant's name through nameof.
 */
namespace SOLRIRO.FenvaRex.Common
{
    public static class LocalisationStrings
    {
        public const string More = nameof(More);
        public const string TakeProfit = nameof(TakeProfit);
        public const string StopLoss = nameof(StopLoss);
        public const string AssociatedLimit = nameof(AssociatedLimit);
        public const string AssociatedStop = nameof(AssociatedStop);
        public const string ApiErrorMessage = nameof(ApiErrorMessage);
    }
}
