/*
 * Contract for a guarded action that takes a NewTradeParameters record and returns a
 * TradeActionResult. It also serves as a plain action and holds an execution context.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Interfaces;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Mobile.Core.Property.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;

namespace SOLRIRO.TradeTicketV1.Contracts.Actions.Trade.Interfaces
{
    public interface INewTradeAction : IGuardedResultAction<INewTradeAction.NewTradeParameters, TradeActionResult>, IAction, IExecutionContextHolder
    {
        /// <summary>
        /// Positional record of the trade inputs; as a record, it compares by value across all
        /// members. Optional members default to no quick trade, no linked position, no auto
        /// rollover, and null limit, source and knockout options.
        /// </summary>
        public record NewTradeParameters(
            IMarket Market,
            Direction Direction,
            decimal Quantity,
            decimal AdjustPriceValue,
            bool IsHedgeSelected,
            IQuoteProperties QuoteProperties,
            MarketPrice MarketPrice,
            bool IsQuickTrade = false,
            long? AssociatedStopLimitHolderPositionId = null,
            bool AutoRollover = false,
            ITransactionLimitOptionsProperties TransactionLimitOptionsProperties = null,
            ITransactionSourceProperties TransactionSourceProperties = null,
            IKnockoutTransactionOption KnockoutTransactionOption = null);
    }
}
