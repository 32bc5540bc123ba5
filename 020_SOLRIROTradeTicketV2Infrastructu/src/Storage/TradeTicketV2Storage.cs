/*
 * Persists two trade ticket preferences in the shared IStorage key-value store, using each
 * property's name as its key.
 */
using FenvaRex.Domain.Models.Enums;
using SOLRIRO.TradeTicketV2.Application.Storage;
using SOLRIRO.Shared.Abstractions.Storage;
using System.Collections.Generic;

namespace SOLRIRO.TradeTicketV2.Infrastructure.Storage;

public class TradeTicketV2Storage : ITradeTicketV2Storage
{
    private readonly IStorage _storage;

    public TradeTicketV2Storage(IStorage storage)
    {
        _storage = storage;
    }

    public MarketOrderQuantityType MarketOrderQuantityType
    {
        // Returns the enum's zero value when nothing is stored; renaming the property changes the
        // key and leaves earlier saved values unread.
        get => _storage.GetValueOrDefault(nameof(MarketOrderQuantityType), default(MarketOrderQuantityType));
        set => _storage.AddOrUpdateValue(nameof(MarketOrderQuantityType), value);
    }

    public Dictionary<int, string> MarketIdToCashEquityLastTab
    {
        // Returns null, not an empty dictionary, when no value is stored.
        get => _storage.GetValueOrDefault(nameof(MarketIdToCashEquityLastTab), default(Dictionary<int, string>));
        set => _storage.AddOrUpdateValue(nameof(MarketIdToCashEquityLastTab), value);
    }
}
