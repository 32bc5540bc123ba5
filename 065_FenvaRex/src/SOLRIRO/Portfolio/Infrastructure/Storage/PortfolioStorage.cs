/*
 * Stores two portfolio view preferences as booleans in the shared key-value storage, using the
 * property names as keys and defaulting to true. AdvancedPositionsUser is cached in memory after
 * its first read and written through on set. NetViews reads storage on every get.
 */
using SOLRIRO.Portfolio.Application.Storage;
using SOLRIRO.Shared.Abstractions.Storage;
using SOLRIRO.FenvaRex.Common;

namespace SOLRIRO.Portfolio.Infrastructure.Storage;

[SingleInstanceIoCRegistration]
public class PortfolioStorage : IPortfolioStorage
{
    private readonly IStorage _storage;
    private bool? _advancedPositionsUser;

    public PortfolioStorage(IStorage storage)
    {
        _storage = storage;
    }
    public bool AdvancedPositionsUser
    {
        get
        {
            // Only the first read goes to storage. Later storage changes made outside this setter
            // are not seen, because the cached value is returned.
            if (!_advancedPositionsUser.HasValue)
            {
                var nonNullable = _storage.GetValueOrDefault<bool>(nameof(AdvancedPositionsUser), true);
                _advancedPositionsUser = nonNullable;

            }

            return _advancedPositionsUser.Value;
        }
        set
        {
            _advancedPositionsUser = value;
            _storage.AddOrUpdateValue(nameof(AdvancedPositionsUser), value);
        }
    }

    public bool NetViews
    {
        get
        {
            return _storage.GetValueOrDefault(nameof(NetViews), true);
        }
        set
        {
            _storage.AddOrUpdateValue(nameof(NetViews), value);
        }
    }

}
