/*
 * Returns the translation key for the trade amount, chosen by whether the market is a knockout
 * market.
 */
using System.Runtime.CompilerServices;

namespace FenvaRex.Mobile.Core.Services.Translations.Interfaces
{
    public interface IConditionalTranslationKeysProvider
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        string TradeAmount(bool isKnockoutMarket);
    }
}
