/*
 * Builds listeners for V2 position updates, falling back to a PositionV2Mapper and keying updates
 * on the position identifier field.
 */
using System;
using Humanizer;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners.Base;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Utilities.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners
{
    /// <summary>
    /// This listener will listen for updates to positions.
    /// </summary>
    public class PositionsV2Listener : ListenerBase<PositionV2DTO>
    {
        public PositionsV2Listener(Action<PositionV2DTO> updatedReceivedAction, IMapperBase<PositionV2DTO> positionV2Mapper = null, IUpdatesProcessor updatesProcessor = null) 
            : base(updatedReceivedAction, positionV2Mapper ?? new PositionV2Mapper(), updatesProcessor)
        {
            // Underscore turns "PositionId" into "position_id" before GetPosition looks it up.
            ChannelKeyPositionInUpdateInfo = GetPosition(nameof(PositionV2DTO.PositionId).Underscore());
        }

        /// <summary>
        /// This get-only override is set once here, and reads made before that, including from the
        /// base constructor, return null.
        /// </summary>
        protected override int? ChannelKeyPositionInUpdateInfo { get; }
    }
}
