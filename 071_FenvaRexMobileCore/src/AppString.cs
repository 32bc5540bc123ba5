/*
 * Holds two string keys whose values equal their own names.
 */
namespace FenvaRex.Mobile.Core
{
    public static class AppString
    {
        public const string PnL = nameof(PnL);

        public const string Waiting = nameof(Waiting);
    }
}
