/*
 * Gathers the inputs for a general trade simulation: market, optional quantity, direction,
 * transaction properties, an auto-rollover flag, the selectable take-profit and stop-loss options,
 * and the knockout option. It also exposes a nested IKnockoutTradeSimulationParams for the
 * knockout part, whose type carries market, knockout level, quantity and direction.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Mobile.Core.Actions.Trade.Interfaces;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Market;

namespace FenvaRex.Mobile.Core.Actions.Trade.Parameters
{
    public class TradeSimulationParams : ITradeSimulationParams
    {
        private readonly IMarketPO _marketPO;
        private readonly decimal? _quantity;
        private readonly Direction _direction;
        private readonly ITransactionProperties _transactionProperties;
        private readonly bool _isAutoRollover;
        private readonly ITakeProfitSelectableTransactionOption _takeProfitOption;
        private readonly IStopLossSelectableTransactionOption _stopLossOption;
        private readonly IKnockoutTransactionOption _knockoutTransactionOption;
        private readonly IKnockoutTradeSimulationParams _knockoutTradeSimulationParams;

        /// <summary>
        /// Takes nine arguments. knockoutLevel is the only one with no same-named property in this
        /// class; KnockoutTradeSimulationParams has a KnockoutLevel property instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TradeSimulationParams(IMarketPO marketPO, decimal? knockoutLevel, decimal? quantity, Direction direction,
            ITransactionProperties transactionProperties, bool isAutoRollover,
            ITakeProfitSelectableTransactionOption takeProfitOption,
            IStopLossSelectableTransactionOption stopLossOption,
            IKnockoutTransactionOption knockoutTransactionOption)
        {
        }

        public IMarketPO MarketPO
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Nullable, so null is kept as null rather than treated as zero.
        /// </summary>
        public decimal? Quantity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public Direction Direction
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public ITransactionProperties TransactionProperties
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public bool IsAutoRollover
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public ITakeProfitSelectableTransactionOption TakeProfitOption
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public IStopLossSelectableTransactionOption StopLossOption
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public IKnockoutTransactionOption KnockoutTransactionOption
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Typed as the interface, so any IKnockoutTradeSimulationParams implementation can be
        /// returned here.
        /// </summary>
        public IKnockoutTradeSimulationParams KnockoutTradeSimulationParameters
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
    }
}
