/*
 * Starts, queries and ends order sessions keyed by a nullable id; a started session's type
 * defaults to new order.
 */
#region

using System;
using FenvaRex.Mobile.Core.Enums.TradeV2;

#endregion

namespace SOLRIRO.TradeTicketV2.Application.Services
{
    public interface IOrderV2SessionService
    {
        OrderV2SessionType? GetActiveSessionType(Guid? sessionId);

        void StartSession(Guid? sessionId, OrderV2SessionType sessionType = OrderV2SessionType.NewOrder);

        void EndSession(Guid? sessionId);
    }
}
