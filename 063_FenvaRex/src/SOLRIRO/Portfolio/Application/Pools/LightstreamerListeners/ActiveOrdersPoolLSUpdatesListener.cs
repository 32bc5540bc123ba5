/*
 * Keeps a per-account pool of IOrder items in step with OrderV2Change updates by overriding hooks
 * of TransactionPoolLSUpdatesListener. Each change is matched to a pool item by OrderId. A new
 * order is paired with its market and mapped to a fresh IOrder, while an existing order is
 * overwritten in place by the mapper. Removal searches every account for the item. Version-0
 * changes that are Closed or Rejected count as rejected, Instant-execution orders are never added,
 * and an update flagged for the orders page forces a refresh of the listed accounts.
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
public class ActiveOrdersPoolLSUpdatesListener : TransactionPoolLSUpdatesListener<IOrder, OrderV2Change>,
    IActiveOrdersPoolLSUpdatesListener
{
    private readonly IOrdersV2LightstreamerUpdatesListenerProcessor _ordersV2LightstreamerUpdatesListenerProcessor;
    public ActiveOrdersPoolLSUpdatesListener(
        IUserRepository userRepository,
        IMarketsRepository marketsRepository,
        IMapper mapper,
        IOrderV2ChangeHandlingValidator orderV2ChangeHandlingValidator,
        IActiveDMAOrdersLightstreamerUpdatesListenerProcessor activeDMAOrdersLightstreamerUpdatesListenerProcessor,
        IActiveOrdersLightstreamerUpdatesListenerProcessor activeOrdersLightstreamerUpdatesListenerProcessor,
        IOrdersV2LightstreamerUpdatesListenerProcessor ordersV2LightstreamerUpdatesListenerProcessor
    ):
        base(userRepository, marketsRepository, mapper, orderV2ChangeHandlingValidator,
            activeOrdersLightstreamerUpdatesListenerProcessor,
            activeDMAOrdersLightstreamerUpdatesListenerProcessor)
    {
        _ordersV2LightstreamerUpdatesListenerProcessor = ordersV2LightstreamerUpdatesListenerProcessor.NotNull(nameof(ordersV2LightstreamerUpdatesListenerProcessor));
    }

    /// <summary>
    /// Cash equity users get only the V2 orders processor, while crypto users get the base active
    /// orders processor followed by it. Each read builds a new array, so callers cannot alter the
    /// set seen by later reads.
    /// </summary>
    protected override ILightstreamerUpdatesListenerProcessor[] CashEquityUserProcessors => new ILightstreamerUpdatesListenerProcessor[]
    {
        _ordersV2LightstreamerUpdatesListenerProcessor,
    };

    protected override ILightstreamerUpdatesListenerProcessor[] CryptoUserProcessors => new ILightstreamerUpdatesListenerProcessor[]
    {
        ActiveOrdersLightstreamerUpdatesListenerProcessor,
        _ordersV2LightstreamerUpdatesListenerProcessor,
    };

    /// <summary>
    /// Only a change that has both version 0 and a Closed or Rejected status is flagged. For
    /// example, version 0 with Closed gives true, version 3 with Closed gives false, and version 0
    /// with any other status gives false.
    /// </summary>
    protected override bool IsV2UpdateRequestRejected(OrderV2Change change)
    {
        var versionIsZero = change.Version == 0;
        var statusIsClosedOrRejected = change.StatusId == OrderStatus.Closed ||
                                       change.StatusId == OrderStatus.Rejected;

        return statusIsClosedOrRejected && versionIsZero;
    }

    protected override bool CanItemBeAdded(OrderV2Change change)
    {
        // Instant orders are refused here whatever the base check would say; every other policy
        // defers to the base rule.
        if (change.ExecutionPolicyType == ExecutionPolicyType.Instant)
            return false;

        return base.CanItemBeAdded(change);
    }

    protected override IOrder GetExistingPoolItemForLsChange(List<IOrder> allItems, OrderV2Change change)
    {
        // Returns null when no order has this OrderId; if several share it, the first in list
        // order is used.
        return allItems.FirstOrDefault(order => order.OrderId == change.OrderId);
    }

    protected override MarketId[] GetMarketIdsOfLsChanges(IList<OrderV2Change> changes)
    {
        // Duplicates are dropped so each market is listed once, e.g. changes on markets 5, 5 and 7
        // yield [5, 7].
        return changes
            .Select(c => c.MarketId)
            .Distinct()
            .ToArray();
    }

    protected override void OnAddNewItem(OrderV2Change change, int tradingAccountId,
        IMarketsAggregate marketsAggregate)
    {
        // The change is paired with its market from the aggregate so the mapper has market data
        // when building the IOrder.
        var order = new OrderWithMarket<OrderV2Change>(change, marketsAggregate.GetMarketById(change.MarketId));

        var ordersPresentation = Mapper.Map<IOrder>(order);
        PoolInteractor.AddItem(tradingAccountId, ordersPresentation);
    }

    protected override void OnUpdateItem(OrderV2Change change, IOrder existingItem)
    {
        // Mapping onto the existing instance changes it in place, so anything already holding this
        // item sees the new values without a re-add.
        Mapper.Map(change, existingItem,typeof(OrderV2Change), typeof(IOrder));
    }

    protected override void OnRemoveItem(OrderV2Change change, IOrder existingItem, int tradingAccountId)
    {
        // The tradingAccountId argument is not used. Every account is scanned, the item is removed
        // from the first account that holds it, and the loop stops; if no account holds it,
        // nothing changes.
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

        // Other page flags set alongside OrdersPage do not matter; without OrdersPage no refresh
        // is made and a completed task is returned.
        if (affectedPages.HasFlag(LightstreamerUpdateAffectedPages.OrdersPage))
            return PoolInteractor.ForceUpdateItems(updatesDeliveredParams.TradingAccountIds);

        return Task.CompletedTask;
    }

    protected override string GetChangeId(OrderV2Change change)
    {
        return change.OrderId.ToString();
    }

    protected override Task<bool> ChangeShouldBeProcessedByV2(OrderV2Change changeType)
    {
        return OrderV2ChangeHandlingValidator.ShouldBeHandledByV2Flow(changeType);
    }
}
