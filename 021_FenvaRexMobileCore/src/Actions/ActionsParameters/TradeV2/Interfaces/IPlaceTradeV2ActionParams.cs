/*
 * Extends the shared V2 placement inputs with trade-specific values: an optional notional currency
 * id, how the quantity is expressed, and an optional operation timeout.
 */
using System;
using System.Runtime.CompilerServices;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.PresentationObjects.TradeV2.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.ActionsParameters.TradeV2.Interfaces {
    public interface IPlaceTradeV2ActionParams : IPlaceOrderV2ActionParamsBase {
        int? NotionalValueCurrencyId { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        MarketOrderQuantityType QuantityType { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Null is distinct from TimeSpan.Zero, so readers must check HasValue before using the
        /// timeout.
        /// </summary>
        TimeSpan? OperationTimeout { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
