/*
 * Market presentation object for search results that adds nothing to MarketPO except requiring the
 * search-specific command holder. Every argument passes straight to the base constructor, and the
 * spread is shown unless showSpread is false.
 */
using MvvmCross.Plugin.Messenger;
using System;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.Markets.Application.CommandHolders;
using FenvaRex.Domain.Values;
using SOLRIRO.Markets.Contracts.Calculators;
using SOLRIRO.Markets.Contracts.Factories;
using SOLRIRO.Markets.Contracts.PresentationObjects;

namespace SOLRIRO.Markets.Application.PresentationObjects
{
    public class SearchMarketPO : MarketPO
    {
        /// <summary>
        /// The parameters follow MarketPO's order, and only the command holder type is narrowed.
        /// </summary>
        public SearchMarketPO(
            IMarket market,
            IMvxMessenger messenger,
            IFormattedTextFactory formattedTextFactory,
            ISearchMarketCommandsHolder marketCommands,
            IDailyChangeCalculator dailyChangeCalculator,
            IObservable<MarketPrice> marketPriceObservable,
            MarketPrice marketPrice,
            bool showSpread = true)
            : base(
                market,
                messenger,
                formattedTextFactory,
                marketCommands,
                dailyChangeCalculator,
                marketPriceObservable,
                marketPrice,
                showSpread)
        {
        }
    }
}
