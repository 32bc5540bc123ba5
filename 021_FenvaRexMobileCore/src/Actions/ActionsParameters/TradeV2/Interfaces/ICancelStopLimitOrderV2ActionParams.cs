using System;
using System.Runtime.CompilerServices;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.ActionsParameters.TradeV2.Interfaces {
    public interface ICancelStopLimitOrderV2ActionParams {
        IOrder Order { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        IMarket Market { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        Guid TransactionId { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
