/*
 * Keeps open positions grouped by trading account id in the inherited Items dictionary and answers
 * queries from that cache. Loading goes through three overrides: InitializeItems asks for every
 * trading account, GetItems fetches lists through the fetching-positions strategy context, and
 * ReplaceItems writes them into Items and settles the orders awaiting update. Each public query
 * runs its lookup inside ExecuteSafe. GetPosition falls back to the positions repository when the
 * id is not cached. GetDMAPosition can reload the DMA account and then search again.
 */
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Base;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Services.Interfaces;
using SOLRIRO.Portfolio.Application.Pools.LightstreamerListeners.Interfaces.Listeners;
using SOLRIRO.Portfolio.Application.Strategies.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace SOLRIRO.Portfolio.Application.Pools;

[SingleInstanceIoCRegistration]
public class OpenPositionsPool : ActiveTransactionsPool<IPosition>, IOpenPositionsPool
{
    private readonly IPositionsRepository _positionsRepository;
    private readonly IPositionFactory _positionFactory;
    private readonly IFetchingPositionsStrategyContext _fetchingPositionsStrategyContext;

    public OpenPositionsPool
    (
        IOpenPositionsPoolLSUpdatesListener lightstreamerUpdatesListener,
        IUserRepository userRepository,
        IPositionsRepository positionsRepository,
        IPositionFactory positionFactory,
        IFetchingPositionsStrategyContext fetchingPositionsStrategyContext,
        ITryAgainService tryAgainService
    ) : base(lightstreamerUpdatesListener, userRepository, tryAgainService)
    {
        _positionsRepository = positionsRepository;
        _positionFactory = positionFactory;
        _fetchingPositionsStrategyContext = fetchingPositionsStrategyContext;
    }

    public async Task<IList<IPosition>> GetOpenPositions(int? maxResults = null)
    {
        return await ExecuteSafe(() =>
        {
            // Results are not sorted, so they follow the enumeration order of Items; with
            // maxResults of 5, only the first five are returned. Each result passes through Copy
            // with the position factory, while the other getters return the pooled instances
            // themselves.
            return maxResults.HasValue ? GetCopiedPositions().Take(maxResults.Value).ToList() : GetCopiedPositions().ToList();
        });
    }

    public async Task<IPosition> GetPosition(long positionId)
    {
        return await ExecuteSafe(async () => { return await InnerGetPosition(positionId); });
    }

    public async Task<IPosition> GetDMAPosition(string clientOrderId, bool updateIfNotFound = false)
    {
        return await ExecuteSafe(async () => await SafeGetDMAPosition(clientOrderId, updateIfNotFound));
    }

    public async Task<IList<IPosition>> GetOpenPositionsForMarket(MarketId marketId)
    {
        return await ExecuteSafe(() => { return GetPositionsForMarketSafe(marketId); });
    }

    protected override Task InitializeItems()
    {
        // The false argument is the forcing flag, which the history pools name isForcingUpdate.
        return LoadItemsForAllTradingAccounts(false);
    }

    protected override async Task<IDictionary<int, IList<IPosition>>> GetItems(IList<int> tradingAccountIds)
    {
        return await _fetchingPositionsStrategyContext.GetPositions(tradingAccountIds, cancellationToken: CancellationToken);
    }

    protected override bool ReplaceItems(IDictionary<int, IList<IPosition>> newItems)
    {
        // A null result leaves Items untouched, but the pending-update list is still cleared, and
        // false reports that nothing was replaced.
        if (newItems == null)
        {
            ClearListOfOrdersThatNeedUpdate();
            return false;
        }

        // Only accounts with a non-null list are overwritten; for example, Items {1:[a], 2:[b]}
        // merged with {2:[c], 3:null} becomes {1:[a], 2:[c]}.
        foreach (var pair in newItems.Where(x => x.Value != null)) Items[pair.Key] = pair.Value;

        // Every position in the new lists is marked as updated before the pending list is cleared.
        foreach (var transactionResultBase in newItems
                     .Values.Where(x => x != null)
                     .SelectMany(x => x))
            SetOrdersAsUpdated(transactionResultBase);

        ClearListOfOrdersThatNeedUpdate();
        return true;
    }

    private IEnumerable<IPosition> GetCopiedPositions()
    {
        return Items.Values.SelectMany(c => c).Select(x => x.Copy(_positionFactory));
    }

    private async Task<IPosition> InnerGetPosition(long positionId)
    {
        // SingleOrDefault throws if two cached positions share an OrderId; the repository is
        // consulted only when none match.
        var position = Items.Values.SelectMany(c => c).SingleOrDefault(x => x.OrderId == positionId);
        return position ?? await _positionsRepository.GetPosition((int)positionId, CancellationToken);
    }

    private async Task<IPosition> SafeGetDMAPosition(string clientOrderId, bool updateIfNotFound = false)
    {
        // Matches are by OrderReference, the client order id, across all accounts.
        var position = Items.Values.SelectMany(c => c)
            .SingleOrDefault(x => x.OrderReference == clientOrderId);

        // A cached hit is returned at once; without updateIfNotFound, a miss returns null.
        if (position != null || !updateIfNotFound)
            return position;

        // Only a signed-in user with the DMA role triggers a reload, and only for their DM trading
        // account.
        if (UserRepository.TryGetUser(out var user) && user.Roles.IsDMAUser)
        {
            var tradingAccountId = user.GetTradingAccountId(AccountType.DM);
            await UpdateItems(new List<int> { tradingAccountId }, true);
        }

        // The search is repeated after the reload and can still yield null.
        position = Items.Values.SelectMany(c => c)
            .SingleOrDefault(x => x.OrderReference == clientOrderId);
        return position;
    }

    private IList<IPosition> GetPositionsForMarketSafe(MarketId marketId)
    {
        // The static Equals also handles a null market id without throwing.
        return Items.Values.SelectMany(c => c).Where(x => Equals(x.Market.Id, marketId)).ToList();
    }
}
