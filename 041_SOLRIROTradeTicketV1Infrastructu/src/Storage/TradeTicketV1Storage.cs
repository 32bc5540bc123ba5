/*
 * Persists the advanced trade ticket preference in shared key-value storage, using the property's
 * own name as the key.
 */
using SOLRIRO.TradeTicketV1.Application.Storage;
using SOLRIRO.Shared.Abstractions.Storage;
using SOLRIRO.FenvaRex.Common;

namespace SOLRIRO.TradeTicketV1.Infrastructure.Storage;

[SingleInstanceIoCRegistration]
public class TradeTicketV1Storage : ITradeTicketV1Storage
{
    private readonly IStorage _storage;

    public TradeTicketV1Storage(IStorage storage)
    {
        _storage = storage;
    }

    public bool AdvancedTradeTicketUser
    {
        // Passes true as the fallback when reading the stored value.
        get => _storage.GetValueOrDefault(nameof(AdvancedTradeTicketUser), true);
        set => _storage.AddOrUpdateValue(nameof(AdvancedTradeTicketUser), value);
    }
}
