/*
 * Builds listeners for V2 trade updates, falling back to a TradeV2Mapper when no mapper is given.
 */
using System;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners.Base;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Utilities.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners
{
    /// <summary>
    /// This listener will listen for updates to trades.
    /// </summary>
    public class TradesV2Listener : ListenerBase<TradeV2DTO>
    {
        /// <summary>
        /// No channel key position is set here, so ChannelKeyPositionInUpdateInfo stays as
        /// ListenerBase defines it.
        /// </summary>
        public TradesV2Listener(Action<TradeV2DTO> updatedReceivedAction, IMapperBase<TradeV2DTO> tradeV2Mapper = null, IUpdatesProcessor updatesProcessor = null) 
            : base(updatedReceivedAction, tradeV2Mapper ?? new TradeV2Mapper(), updatesProcessor)
        {
        }
    }
}
