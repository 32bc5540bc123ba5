/*
 * Declares the guarded action that places a quick trade from trade parameters. The nested
 * PlaceQuickTradeParameter is one object that fills every trade role interface and fixes
 * quick-trade defaults: no hedge, a new state, no auto rollover, and no take profit, stop loss,
 * limits, knockout or source data. The trade flow writes the outcome back into it: success and
 * fill price, or a trade error.
 */
using System.Linq;
using System.Threading.Tasks;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Actions.ActionsParameters.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Messenger.Messages.Trade.Base;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Trade.Interfaces;
using FenvaRex.Mobile.Core.Property.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;

namespace SOLRIRO.Watchlists.Application.Actions.Interfaces
{
    public interface IPlaceQuickTradeAction : IGuardedAction<ITradeParameters>
    {
        public class PlaceQuickTradeParameter : ITradeParameters, ITransactionProperties, ITransactionFailureProperties, ISuccessfulTransactionProperties
        {
            /// <summary>
            /// The quantity is a plain decimal stored into a nullable property, so Quantity always
            /// has a value for a quick trade.
            /// </summary>
            public PlaceQuickTradeParameter(IMarket market, MarketPrice marketPrice, Direction direction, decimal quantity, decimal adjustPriceValue, IQuoteProperties quoteProperties)
            {
                Market = market;
                MarketPrice = marketPrice;
                Direction = direction;
                Quantity = quantity;
                AdjustPriceValue = adjustPriceValue;
                QuoteProperties = quoteProperties;
            }

            public IMarket Market { get; }
            public Direction Direction { get; }
            public decimal? Quantity { get; }
            public bool IsHedgeSelected => false;
            public MarketPrice MarketPrice { get; }
            public decimal AdjustPriceValue { get; }
            public IQuoteProperties QuoteProperties { get; }
            /// <summary>
            /// The three role properties return this, so state set through one view, such as
            /// TradeError, is seen through the others.
            /// </summary>
            public ITransactionProperties TransactionProperties => this;
            public ITransactionFailureProperties TransactionFailureProperties => this;
            public ISuccessfulTransactionProperties SuccessfulTransactionProperties => this;
            /// <summary>
            /// Limit options, the associated position id, source properties and knockout option are
            /// null, so consumers must handle null for quick trades.
            /// </summary>
            public ITransactionLimitOptionsProperties TransactionLimitOptionsProperties => null;
            public long? AssociatedStopLimitHolderPositionId => null;
            public State State => State.New;
            public bool AutoRollover => false;
            public ITransactionSourceProperties TransactionSourceProperties => null;
            public IKnockoutTransactionOption KnockoutTransactionOption => null;
            public bool TakeProfitOptionSelected => false;
            public bool StopLossOptionSelected => false;

            public bool IsSuccess { get; private set; }
            public decimal? Price { get; private set; }
            public ITradeErrorPO TradeError { get; set; }
            public ITradeErrorPO Error => TradeError;
            /// <summary>
            /// Failure means the error has a non-empty message or title. An error with Title "X"
            /// and a null Message counts as failed; an error with both empty does not.
            /// </summary>
            public bool HasTransactionFailed => !string.IsNullOrEmpty(TradeError?.Message) || !string.IsNullOrEmpty(TradeError?.Title);

            /// <summary>
            /// Clearing the error makes HasTransactionFailed false again.
            /// </summary>
            public void CancelFailedTransaction() => TradeError = null;

            public Task OnSuccessfulTransaction(ITradeOrderResponse response)
            {
                IsSuccess = true;
                // The price comes from the first order of the response and is null if the
                // response, its orders or the list is empty; IsSuccess is still set true.
                Price = response.TradeOrderResponse?.Orders?.FirstOrDefault()?.Price;
                return Task.CompletedTask;
            }
        }
    }
}
