/*
 * Presentation object for all positions on one market, grouped into a single aggregate row. It
 * wraps the domain aggregate and exposes the per-position objects, the trade count, the order ids,
 * profit and loss, and the market name and id. It also holds the commands for the position menu,
 * closing, quick closing and navigating. As an ISubscriber and IMarketStatusHolder it follows
 * market updates.
 */
using System.Collections.Generic;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Aggregates;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.PresentationObjects.Interfaces;
using MvvmCross.Commands;
using SOLRIRO.Markets.Contracts.PresentationObjects;
using SOLRIRO.Portfolio.Contracts.Models.Interfaces;

namespace FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces
{
    public interface IPositionsAggregatePO : ISubscriber, IMarketStatusHolder, ITransactionOptionsFormatted
    {
        IPositionsAggregate PositionsAggregate { get; }

        IReadOnlyList<IPositionPO> Positions { get; }

        int TradesCount { get; }

        string MarketName { get; }

        MarketId MarketId { get; }

        ProfitAndLossFormattedText ProfitAndLoss { get; }

        FormattedText FormattedTextMarketName { get; }

        /// <summary>
        /// One id per position in the aggregate; these are long, while
        /// IPositionsRepository.GetPosition takes an int order id.
        /// </summary>
        IReadOnlyList<long> OrderIds { get; }

        /// <summary>
        /// Settable so the view can expand or collapse the row; CollapsingItem is the entry that
        /// belongs to this state.
        /// </summary>
        bool Expanded { get; set; }

        bool IsTakeProfitAndStopLossVisible { get; }

        IPositionCollapsingItemPO CollapsingItem { get; }

        IMvxCommand<IMarket> OpenPositionMenuCommand { get; }

        IMvxCommand<IPositionBase> CloseAggregatePositionsCommand { get; }

        /// <summary>
        /// The async quick-close variant, unlike the synchronous CloseAggregatePositionsCommand.
        /// </summary>
        IMvxAsyncCommand<IPositionBase> QuickCloseAggregatePositionsCommand { get; }

        IMvxCommand<IPositionsAggregate> NavigateToPositionCommand { get; }

        /// <summary>
        /// Settable, unlike the other commands, so the owner can inject the swipe handler.
        /// </summary>
        IMvxCommand SwipeStartedCommand { get; set; }

        /// <summary>
        /// Receives a newer aggregate item as the source of new values for this one.
        /// </summary>
        void UpdateItem(IPositionsAggregatePO newItem);
    }
}
