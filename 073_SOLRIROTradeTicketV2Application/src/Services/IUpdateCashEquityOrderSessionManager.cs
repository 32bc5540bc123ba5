/*
 * Starts sessions for updating an existing order, with its market name, direction, optional
 * quantity and trigger price, and ends one session or all.
 */
#region

using System;
using FenvaRex.Domain.Enums;

#endregion

namespace SOLRIRO.TradeTicketV2.Application.Services
{
    public interface IUpdateCashEquityOrderSessionManager
    {
        void StartSession(Guid sessionId, long existingOrderId, string marketName, Direction direction,
            decimal? quantity, decimal? triggerPrice);

        void EndSession(Guid sessionId);

        void EndAllSessions();
    }
}
