/*
 * Exposes the market status scheme for cells as a single get-only static property, Cell.
 */
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;

namespace FenvaRex.Mobile.Core.Schemes.Infos.MarketStatus
{
    public static class MarketStatusSchemes
    {
        private static readonly MarketStatusScheme cell;

        public static MarketStatusScheme Cell { get; }
    }
}
