/*
 * Gathers what a trade simulation needs: the market and its current price, the order's size,
 * direction and transaction properties, and the rollover flag. It also holds the chosen exit and
 * knockout options, plus a nested knockout parameter set for knockout simulation.
 */
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;

namespace FenvaRex.Mobile.Core.Actions.Trade.Interfaces
{
    public interface ITradeSimulationParams
    {
        IMarket Market { get; }
        MarketPrice MarketPrice { get; }
        decimal? Quantity { get; }
        Direction Direction { get; }
        ITransactionProperties TransactionProperties { get; }
        bool IsAutoRollover { get; }
        ITakeProfitSelectableTransactionOption TakeProfitOption { get; }
        IStopLossSelectableTransactionOption StopLossOption { get; }
        IKnockoutTransactionOption KnockoutTransactionOption { get; }
        IKnockoutTradeSimulationParams KnockoutTradeSimulationParameters { get; }
    }
}
