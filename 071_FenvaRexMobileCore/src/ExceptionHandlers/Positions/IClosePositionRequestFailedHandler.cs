/*
 * Contract for a context-aware exception handler. Its nested HandlerContext holds a sequence of
 * position ids that the handler can be given as context.
 */
using System.Collections.Generic;
using FenvaRex.Mobile.Core.ExceptionHandlers.Base;

namespace FenvaRex.Mobile.Core.ExceptionHandlers.Positions
{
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
