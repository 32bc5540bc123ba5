using System;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners.Base;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Utilities.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners
{
    /// <summary>
    /// This listener will listen for updates to heartbeat updates.
    /// </summary>
    public class HeartbeatListener : ListenerBase<HeartbeatDTO>
    {
        /// <param name="updatesProcessor">The updates processor.</param>
        public HeartbeatListener(Action<HeartbeatDTO> updateReceivedAction,
            IMapperBase<HeartbeatDTO> mapper = null,
            IUpdatesProcessor updatesProcessor = null)
            : base(updateReceivedAction, mapper ?? new HeartbeatMapper(), updatesProcessor)
        {
        }
    }
}
