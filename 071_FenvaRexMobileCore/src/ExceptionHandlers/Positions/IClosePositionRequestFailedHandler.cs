using System.Collections.Generic;
using FenvaRex.Mobile.Core.ExceptionHandlers.Base;

namespace FenvaRex.Mobile.Core.ExceptionHandlers.Positions
{
    /// <summary>Handles a failed close-positions request; its context names the positions being closed.</summary>
    public interface IClosePositionRequestFailedHandler : IContextExceptionHandler
    {
        public class HandlerContext
        {
            public HandlerContext(IEnumerable<long> positionIds)
            {
                PositionIds = positionIds;
            }

            public IEnumerable<long> PositionIds { get; }
        }
    }
}
