using System;
using System.Runtime.CompilerServices;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.ActionsParameters.TradeV2.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.ActionsParameters.TradeV2
{
    public class CancelStopLimitOrderV2ActionParams : ICancelStopLimitOrderV2ActionParams
    {
        private readonly IMarket _market;
        private readonly Guid _transactionId;
        private readonly IOrder _order;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CancelStopLimitOrderV2ActionParams(IOrder order, IMarket market, Guid transactionId)
        {
        }

        public IMarket Market
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public Guid TransactionId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public IOrder Order
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
    }
}
