/*
 * Keeps a per-account pool of IPosition items in step with PositionV2Change updates by overriding
 * hooks of TransactionPoolLSUpdatesListener. A change is matched to a pool item whose OrderId
 * equals the change's PositionId. A new position is paired with its market and mapped to a fresh
 * IPosition, while an existing one is updated in place. A change whose quantity is null or zero
 * marks its item for removal, and the removal searches all accounts. An update flagged for the
 * position page forces a refresh of the listed accounts.
 */
using FenvaRex.Domain.Adapter.Pools.LightstreamerListeners;
using FenvaRex.Domain.Adapter.Outputs;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Aggregates;
using FenvaRex.Domain.Processors.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Services.Interfaces;
using FenvaRex.Domain.Values;
using SOLRIRO.Markets.Contracts.Repositories;
using SOLRIRO.FenvaRex.Common.Extensions.CiExceptionExtensions;
using MapsterMapper;
using SOLRIRO.Portfolio.Application.Pools.LightstreamerListeners.Interfaces.Listeners;
using SOLRIRO.Shared.Abstractions.Pools.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace SOLRIRO.Portfolio.Application.Pools.LightstreamerListeners;

[SingleInstanceIoCRegistration]
public class OpenPositionsPoolLSUpdatesListener : TransactionPoolLSUpdatesListener<IPosition, PositionV2Change>,
    IOpenPositionsPoolLSUpdatesListener
{
    private readonly IPositionsV2LightstreamerUpdatesListenerProcessor _positionsV2LightstreamerUpdatesListenerProcessor;
    public OpenPositionsPoolLSUpdatesListener(
        IUserRepository userRepository,
        IMarketsRepository marketsRepository,
        IMapper mapper,
        IOrderV2ChangeHandlingValidator orderV2ChangeHandlingValidator,
        IActiveDMAOrdersLightstreamerUpdatesListenerProcessor activeDMAOrdersLightstreamerUpdatesListenerProcessor,
        IActiveOrdersLightstreamerUpdatesListenerProcessor activeOrdersLightstreamerUpdatesListenerProcessor,
        IPositionsV2LightstreamerUpdatesListenerProcessor positionsV2LightstreamerUpdatesListenerProcessor
    ) : base(userRepository, marketsRepository, mapper, orderV2ChangeHandlingValidator,
        activeOrdersLightstreamerUpdatesListenerProcessor,
        activeDMAOrdersLightstreamerUpdatesListenerProcessor)
    {
        _positionsV2LightstreamerUpdatesListenerProcessor = positionsV2LightstreamerUpdatesListenerProcessor.NotNull(nameof(positionsV2LightstreamerUpdatesListenerProcessor));
    }

    /// <summary>
    /// Cash equity users get only the V2 positions processor, while crypto users get the base
    /// active orders processor followed by it. Each read returns a newly built array.
    /// </summary>
    protected override ILightstreamerUpdatesListenerProcessor[] CashEquityUserProcessors => new
        ILightstreamerUpdatesListenerProcessor[]
        {
            _positionsV2LightstreamerUpdatesListenerProcessor,
        };

    protected override ILightstreamerUpdatesListenerProcessor[] CryptoUserProcessors => new
        ILightstreamerUpdatesListenerProcessor[]
        {
            ActiveOrdersLightstreamerUpdatesListenerProcessor,
            _positionsV2LightstreamerUpdatesListenerProcessor,
        };

    /// <summary>
    /// A null or zero quantity means the position is gone, e.g. null or 0 gives true and 5 gives
    /// false.
    /// </summary>
    protected override bool ShouldItemBeRemoved(PositionV2Change change)
    {
        return change.Quantity is null or 0;
    }

    protected override IPosition GetExistingPoolItemForLsChange(List<IPosition> allItems, PositionV2Change change)
    {
        // A position's OrderId field holds the key that PositionV2Change calls PositionId. The
        // lookup returns null if nothing matches, and the first match if several do.
        return allItems.FirstOrDefault(position => position.OrderId == change.PositionId);
    }

    /// <summary>
    /// Each market appears once in the result, e.g. changes on markets 2, 9 and 2 yield [2, 9].
    /// </summary>
    protected override MarketId[] GetMarketIdsOfLsChanges(IList<PositionV2Change> changes)
    {
        return changes
            .Select(c => c.MarketId)
            .Distinct()
            .ToArray();
    }

    protected override void OnAddNewItem(PositionV2Change change, int tradingAccountId,
        IMarketsAggregate marketsAggregate)
    {
        // The market is looked up by the change's MarketId and wrapped with the change, so the
        // IPosition mapping can draw on both.
        var order = new OrderWithMarket<PositionV2Change>(change, marketsAggregate.GetMarketById(change.MarketId));

        var positionPresentation = Mapper.Map<IPosition>(order);
        PoolInteractor.AddItem(tradingAccountId, positionPresentation);
    }

    protected override void OnUpdateItem(PositionV2Change change, IPosition existingItem)
    {
        // Updates the pooled instance in place rather than replacing it, so existing references
        // stay valid.
        Mapper.Map(change, existingItem,typeof(PositionV2Change), typeof(IPosition));
    }

    protected override void OnRemoveItem(PositionV2Change change, IPosition existingItem, int tradingAccountId)
    {
        // The tradingAccountId argument is not used. The item is removed from the first account
        // found holding it, and the loop then stops, so at most one removal is made.
        foreach (var (accountId, itemsOnTradingAccount) in PoolInteractor.Items)
        {
            if (!itemsOnTradingAccount.Contains(existingItem))
                continue;

            PoolInteractor.RemoveItem(accountId, existingItem);
            break;
        }
    }

    protected override Task OnCollectionsUpdate(LightstreamerUpdatesDeliveredParamsV1 updatesDeliveredParams)
    {
        var affectedPages = updatesDeliveredParams.AffectedPages;
        // Without the PositionPage flag no refresh is made; other flags are ignored.
        if (!affectedPages.HasFlag(LightstreamerUpdateAffectedPages.PositionPage))
            return Task.CompletedTask;

        return PoolInteractor.ForceUpdateItems(updatesDeliveredParams.TradingAccountIds);
    }

    protected override string GetChangeId(PositionV2Change change)
    {
        return change.PositionId.ToString();
    }

    protected override Task<bool> ChangeShouldBeProcessedByV2(PositionV2Change changeType)
    {
        return OrderV2ChangeHandlingValidator.ShouldBeHandledByV2Flow(changeType);
    }
}
