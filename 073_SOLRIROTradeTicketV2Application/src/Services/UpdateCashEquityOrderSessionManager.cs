/*
 * Tracks open cash-equity order update sessions by mapping each session id to the order being
 * updated, and passes every start and end call on to the order session service.
 */
using System;
using System.Collections.Concurrent;
using FenvaRex.Domain.Enums;
using FenvaRex.Mobile.Core.Enums.TradeV2;
using SOLRIRO.FenvaRex.Common;

namespace SOLRIRO.TradeTicketV2.Application.Services;

[SingleInstanceIoCRegistration]
public class UpdateCashEquityOrderSessionManager : IUpdateCashEquityOrderSessionManager
{
    private readonly IOrderV2SessionService _orderV2SessionService;
    /// <summary>
    /// A concurrent map, so sessions can be started and ended from different threads; starting the
    /// same session id again overwrites the stored order id.
    /// </summary>
    private readonly ConcurrentDictionary<Guid, long> _sessions = new();

    public UpdateCashEquityOrderSessionManager(IOrderV2SessionService orderV2SessionService)
    {
        _orderV2SessionService = orderV2SessionService;
    }

    public void StartSession(Guid sessionId, long existingOrderId, string marketName, Direction direction, decimal? quantity, decimal? triggerPrice)
    {
        _sessions[sessionId] = existingOrderId;
        _orderV2SessionService.StartSession(sessionId, OrderV2SessionType.UpdateOrderV2);
    }

    public void EndSession(Guid sessionId)
    {
        _sessions.TryRemove(sessionId, out _);
        _orderV2SessionService.EndSession(sessionId);
    }

    public void EndAllSessions()
    {
        // Keys returns a snapshot, so removing entries inside the loop is allowed.
        foreach (var sessionId in _sessions.Keys)
            EndSession(sessionId);
    }
}
