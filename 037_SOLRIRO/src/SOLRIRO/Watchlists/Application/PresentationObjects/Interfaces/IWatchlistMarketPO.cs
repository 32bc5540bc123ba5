/*
 * Watchlist market row contract: a market with its status, a settable display order, formatted buy
 * and sell labels with their price states, a spread flag and a formatted name.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Enums.UILibrary.States.Common;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using SOLRIRO.Markets.Contracts.Models;
using SOLRIRO.Markets.Contracts.PresentationObjects;

namespace SOLRIRO.Watchlists.Application.PresentationObjects.Interfaces
{
    public interface IWatchlistMarketPO : IPOBase, IMarketHolder, IMarketStatusHolder
    {
        int DisplayOrder { get; set; }
        MarketPriceFormattedText SellLabelFormattedText { get; }
        MarketPriceFormattedText BuyLabelFormattedText { get; }
        /// <summary>
        /// The new modifier hides an inherited member of the same name, typing the id as a
        /// MarketId.
        /// </summary>
        new MarketId Id { get; }
        bool ShowSpread { get; }
        PriceState BuyPriceState { get; }
        PriceState SellPriceState { get; }
        FormattedText NameFormatted { get; }
    }
}
