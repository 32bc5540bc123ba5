/*
 * Feeds OrderV2Change updates into a per-account pool of IStopLimitOrderHistory items, a pool that
 * is refreshed from source rather than edited change by change. A new item is mapped straight from
 * the change, with no market data, and is matched by comparing its string OrderId with the
 * change's OrderId as text. A batch of V2 changes does not touch items directly: it forces a
 * refresh of that one account unless every change is a rejected version-0 Closed or Rejected
 * change, or the history interactor has its V2 reaction switched off. An update flagged for the
 * stop-limit order history page refreshes the listed accounts.
 */
using FenvaRex.Domain.Adapter.Pools.LightstreamerListeners;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Processors.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Services.Interfaces;
using SOLRIRO.Markets.Contracts.Repositories;
using SOLRIRO.FenvaRex.Common.Extensions.CiExceptionExtensions;
using MapsterMapper;
using SOLRIRO.Portfolio.Application.Pools.LightstreamerListeners.Interfaces;
using SOLRIRO.Portfolio.Application.Pools.LightstreamerListeners.Interfaces.Listeners;
using SOLRIRO.Shared.Abstractions.Pools.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace SOLRIRO.Portfolio.Application.Pools.LightstreamerListeners;

[SingleInstanceIoCRegistration]
public class OrdersHistoryPoolLSUpdatesListener : TransactionPoolLSUpdatesListener<IStopLimitOrderHistory, OrderV2Change>,
    IOrdersHistoryPoolLSUpdatesListener
{
    private readonly IOrdersV2LightstreamerUpdatesListenerProcessor _ordersV2LightstreamerUpdatesListenerProcessor;
    public OrdersHistoryPoolLSUpdatesListener(
        IUserRepository userRepository,
        IMarketsRepository marketsRepository,
        IMapper mapper,
        IOrderV2ChangeHandlingValidator orderV2ChangeHandlingValidator,
        IActiveDMAOrdersLightstreamerUpdatesListenerProcessor activeDMAOrdersLightstreamerUpdatesListenerProcessor,
        IActiveOrdersLightstreamerUpdatesListenerProcessor activeOrdersLightstreamerUpdatesListenerProcessor,
        IOrdersV2LightstreamerUpdatesListenerProcessor ordersV2LightstreamerUpdatesListenerProcessor
    ) : base(userRepository, marketsRepository, mapper, orderV2ChangeHandlingValidator,
        activeOrdersLightstreamerUpdatesListenerProcessor,
        activeDMAOrdersLightstreamerUpdatesListenerProcessor)
    {
        _ordersV2LightstreamerUpdatesListenerProcessor = ordersV2LightstreamerUpdatesListenerProcessor.NotNull(nameof(ordersV2LightstreamerUpdatesListenerProcessor));
    }

    /// <summary>
    /// Cash equity users get only the V2 orders processor, while crypto users get the base active
    /// orders processor followed by it. Each read returns a new array.
    /// </summary>
    protected override ILightstreamerUpdatesListenerProcessor[] CashEquityUserProcessors => new
        ILightstreamerUpdatesListenerProcessor[]
        {
            _ordersV2LightstreamerUpdatesListenerProcessor,
        };

    protected override ILightstreamerUpdatesListenerProcessor[] CryptoUserProcessors => new
        ILightstreamerUpdatesListenerProcessor[]
        {
            ActiveOrdersLightstreamerUpdatesListenerProcessor,
            _ordersV2LightstreamerUpdatesListenerProcessor,
        };
    /// <summary>
    /// The cast uses as, so this is null whenever the pool interactor does not implement
    /// IOrdersHistoryPoolInteractor.
    /// </summary>
    private IOrdersHistoryPoolInteractor OrdersHistoryPoolInteractor => PoolInteractor as IOrdersHistoryPoolInteractor;

    /// <summary>
    /// True only for version 0 with a Closed or Rejected status, e.g. version 0 with Rejected gives
    /// true and version 2 with Rejected gives false.
    /// </summary>
    protected override bool IsV2UpdateRequestRejected(OrderV2Change change)
    {
        var versionIsZero = change.Version == 0;
        var statusIsClosedOrRejected = change.StatusId == OrderStatus.Closed ||
                                       change.StatusId == OrderStatus.Rejected;
        
        return statusIsClosedOrRejected && versionIsZero;
    }

    protected override void OnAddNewItem(OrderV2Change change, int tradingAccountId)
    {
        // With a null destination the mapper creates a new object; the as cast yields null if the
        // result is not an IStopLimitOrderHistory.
        var order = Mapper.Map(change, null, typeof(OrderV2Change), typeof(IStopLimitOrderHistory)) as
            IStopLimitOrderHistory;
        PoolInteractor.AddItem(tradingAccountId, order);
    }

    protected override IStopLimitOrderHistory GetExistingPoolItemForLsChange(List<IStopLimitOrderHistory> allItems,
        OrderV2Change change)
    {
        // History items hold OrderId as a string, so the change's OrderId is turned into text
        // before comparing.
        return allItems.FirstOrDefault(order => order.OrderId == change.OrderId.ToString());
    }

    protected override Task OnCollectionsUpdate(LightstreamerUpdatesDeliveredParamsV1 collectionsUpdateParameter)
    {
        var affectedPages = collectionsUpdateParameter.AffectedPages;
        
        if (!affectedPages.HasFlag(LightstreamerUpdateAffectedPages.StopLimitOrderHistoryPage))
            return Task.CompletedTask;

        return PoolInteractor.ForceUpdateItems(collectionsUpdateParameter.TradingAccountIds);
    }

    protected override string GetChangeId(OrderV2Change change)
    {
        return change.OrderId.ToString();
    }

    protected override Task DoProcessV2Changes(int tradingAccountId, List<OrderV2Change> list)
    {
        // Skips the refresh only when every change is rejected. All returns true for an empty
        // list, so an empty batch also skips it. A batch holding one rejected change and one
        // version-4 change still goes on to refresh.
        if (list.All(IsV2UpdateRequestRejected))
            return Task.CompletedTask;
        
        if (!OrdersHistoryPoolInteractor.ReactOnLightstreamerUpdatesV2)
            return Task.CompletedTask;

        // Refreshes only the account this batch belongs to, not every account.
        return PoolInteractor.ForceUpdateItems(new List<int> { tradingAccountId });
    }

    protected override Task<bool> ChangeShouldBeProcessedByV2(OrderV2Change changeType)
    {
        return OrderV2ChangeHandlingValidator.ShouldBeHandledByV2Flow(changeType);
    }
}
