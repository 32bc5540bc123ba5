/*
 * Builds styled label text for market names and for guaranteed take profit or stop loss entries.
 * Every method has a default label style that callers can override.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;

namespace SOLRIRO.Markets.Contracts.Factories
{
    public interface IFormattedTextFactory
    {
        FormattedText CreateMarketName(string marketName, bool isKnockout, LabelStyle labelStyle = LabelStyle.Watch_Name);
        /// <summary>
        /// Two overloads take either a knockout transaction holder or a market as the source of the
        /// name.
        /// </summary>
        FormattedText CreateMarketNameWithOptionalDisclaimer(IKnockoutTransactionHolder transactionHolder, LabelStyle labelStyle = LabelStyle.Watch_Name);
        FormattedText CreateMarketNameWithOptionalDisclaimer(IMarket market, LabelStyle labelStyle = LabelStyle.Watch_Name);
        /// <summary>
        /// Joins plain guaranteed text with an already formatted trigger price, in a lighter list
        /// style by default.
        /// </summary>
        FormattedText CreateGuaranteedTakeProfitStopLoss(string guaranteedText, FormattedText triggerPriceFormattedText, LabelStyle labelStyle = LabelStyle.TextListEntryLight);
        FormattedText CreateMarketNameForCashEquityCorporateAction(string marketName, LabelStyle labelStyle = LabelStyle.Watch_Name);
    }
}
