/*
 * Immutable set of arguments for preparing a close of positions. The constructor requires the ids
 * to close and their market, while QuantityToClose and MessageToRethrow default to null when
 * omitted. All values are fixed at construction and exposed through getter-only properties.
 */
using System.Collections.Generic;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using MvvmCross.Plugin.Messenger;

namespace FenvaRex.Mobile.Core.NavigationParams
{
    public class ClosePositionsPrepareParams : IClosePositionsPrepareParams, IMarketHolder
    {
        public ClosePositionsPrepareParams(
            IList<long> positionToCloseIds,
            IMarket market,
            decimal? quantityToClose = null,
            MvxMessage messageToRethrow = null)
        {
            PositionToCloseIds = positionToCloseIds;
            Market = market;
            QuantityToClose = quantityToClose;
            MessageToRethrow = messageToRethrow;
        }

        public IList<long> PositionToCloseIds { get; }

        public decimal? QuantityToClose { get; }

        public MvxMessage MessageToRethrow { get; }
        public IMarket Market { get; }
    }
}
