/*
 * Holds the inputs for simulating an ordinary trade, including transaction properties, the
 * rollover flag and the take-profit, stop-loss and knockout options. The constructor also builds a
 * nested knockout simulation object from the same market, price, knockout level, quantity and
 * direction, so both views start from identical values. Every property is get-only, so neither
 * view can drift after construction.
 */
using FenvaRex.Mobile.Core.Actions.Trade.Interfaces;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;

namespace FenvaRex.Mobile.Core.Actions.Trade.Parameters
{
    public class TradeSimulationParams : ITradeSimulationParams
    {
        public TradeSimulationParams(
            IMarket market,
            MarketPrice marketPrice,
            decimal? knockoutLevel,
            decimal? quantity,
            Direction direction,
            ITransactionProperties transactionProperties,
            bool isAutoRollover,
            ITakeProfitSelectableTransactionOption takeProfitOption,
            IStopLossSelectableTransactionOption stopLossOption,
            IKnockoutTransactionOption knockoutTransactionOption)
        {
            Market = market;
            MarketPrice = marketPrice;
            Quantity = quantity;
            Direction = direction;
            TransactionProperties = transactionProperties;
            IsAutoRollover = isAutoRollover;
            TakeProfitOption = takeProfitOption;
            StopLossOption = stopLossOption;
            KnockoutTransactionOption = knockoutTransactionOption;
            // The knockout level is kept only in this nested object, and this class has no
            // property of its own for it. Readers must reach it through
            // KnockoutTradeSimulationParameters.
            KnockoutTradeSimulationParameters = new KnockoutTradeSimulationParams(market, marketPrice, knockoutLevel,
                quantity, direction);
        }

        public IMarket Market { get; }
        public decimal? Quantity { get; }
        public Direction Direction { get; }
        public ITransactionProperties TransactionProperties { get; }
        public bool IsAutoRollover { get; }
        public ITakeProfitSelectableTransactionOption TakeProfitOption { get; }
        public IStopLossSelectableTransactionOption StopLossOption { get; }
        public IKnockoutTransactionOption KnockoutTransactionOption { get; }
        public IKnockoutTradeSimulationParams KnockoutTradeSimulationParameters { get; }
        public MarketPrice MarketPrice { get; }
    }
}
