/*
 * Carries the positions to close into the close-positions flow. One constructor takes a list, an
 * optional quantity and an optional messenger message. The other wraps a single position and also
 * records its market.
 */
using System.Collections.Generic;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Localization;
using MvvmCross.Plugin.Messenger;

namespace FenvaRex.Mobile.Core.NavigationParams
{
    public class ClosePositionsPrepareParams : IClosePositionsPrepareParams
    {
        private readonly IList<IPosition> _positionsToClose;
        private readonly decimal? _quantityToClose;
        private readonly MvxMessage _messageToRethrow;
        private readonly IMarket _market;

        /// <summary>
        /// Stores the list reference as given, without copying it. Market stays null with this
        /// constructor.
        /// </summary>
        public ClosePositionsPrepareParams(IList<IPosition> positionsToClose, decimal? quantityToClose = null, MvxMessage messageToRethrow = null)
        {
            _positionsToClose = positionsToClose;
            _quantityToClose = quantityToClose;
            _messageToRethrow = messageToRethrow;
        }

        /// <summary>
        /// Builds a one-item list. It reads position.Market, so a null position throws here.
        /// QuantityToClose and MessageToRethrow stay null.
        /// </summary>
        public ClosePositionsPrepareParams(IPosition position)
        {
            _positionsToClose = new List<IPosition> { position };
            _market = position.Market;
        }

        public IList<IPosition> PositionsToClose => _positionsToClose;
        public decimal? QuantityToClose => _quantityToClose;
        public MvxMessage MessageToRethrow => _messageToRethrow;
        public IMarket Market => _market;
    }
}
