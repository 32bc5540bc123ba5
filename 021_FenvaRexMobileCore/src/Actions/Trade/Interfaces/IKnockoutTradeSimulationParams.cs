/*
 * Carries the inputs for simulating a knockout trade: the market presentation object, the
 * direction, and a knockout level and quantity that may each be null.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Domain.Enums;
using FenvaRex.Mobile.Core.PresentationObjects.Market;

namespace FenvaRex.Mobile.Core.Actions.Trade.Interfaces {
    public interface IKnockoutTradeSimulationParams {
        IMarketPO MarketPO { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        decimal? KnockoutLevel { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        decimal? Quantity { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        Direction Direction { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
