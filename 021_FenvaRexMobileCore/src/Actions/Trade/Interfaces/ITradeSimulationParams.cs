/*
 * Gathers everything a trade simulation reads. That covers the market, a nullable quantity, the
 * direction, the transaction properties and the rollover flag. It also covers the take-profit,
 * stop-loss and knockout options and a nested set of knockout simulation parameters.
 */
using System.Runtime.CompilerServices;

using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Market;

namespace FenvaRex.Mobile.Core.Actions.Trade.Interfaces {
    public interface ITradeSimulationParams {
        IMarketPO MarketPO { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        decimal? Quantity { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        Direction Direction { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        ITransactionProperties TransactionProperties { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        bool IsAutoRollover { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        ITakeProfitSelectableTransactionOption TakeProfitOption { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        IStopLossSelectableTransactionOption StopLossOption { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        IKnockoutTransactionOption KnockoutTransactionOption { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// The nested set repeats MarketPO, Quantity and Direction. Nothing here requires those
        /// values to match the ones on this object, so code that reads both should take them from
        /// one source consistently.
        /// </summary>
        IKnockoutTradeSimulationParams KnockoutTradeSimulationParameters { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
