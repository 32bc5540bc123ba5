/*
 * Tracks which kind of order session is active for each session id in a thread-safe dictionary
 * held by a single registered instance; a null id is ignored on start and end and reads back as no
 * session.
 */
using System;
using System.Collections.Concurrent;
using FenvaRex.Mobile.Core.Enums.TradeV2;
using FenvaRex.Mobile.Core.Services.TradeV2.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace SOLRIRO.TradeTicketV2.Application.Services;

[SingleInstanceIoCRegistration]
public class OrderV2SessionService : IOrderV2SessionService
{
    private readonly ConcurrentDictionary<Guid?, OrderV2SessionType> _activeSessions = new ConcurrentDictionary<Guid?, OrderV2SessionType>();

    public OrderV2SessionType? GetActiveSessionType(Guid? sessionId)
    {
        if (sessionId != null && _activeSessions.TryGetValue(sessionId, out var sessionType))
        {
            return sessionType;
        }

        return null;
    }

    public void StartSession(Guid? sessionId, OrderV2SessionType sessionType)
    {
        if (sessionId != null)
        {
            // TryAdd keeps an existing entry, so starting a known id again does not change its
            // type.
            _activeSessions.TryAdd(sessionId, sessionType);
        }
    }

    public void EndSession(Guid? sessionId)
    {
        if (sessionId != null)
        {
            _ = _activeSessions.TryRemove(sessionId, out _);
        }
    }
}
