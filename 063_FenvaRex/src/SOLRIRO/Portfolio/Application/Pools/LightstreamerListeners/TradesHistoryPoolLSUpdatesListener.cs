/*
 * Feeds PositionV2Change updates into a per-account pool of ITradeHistory items. A new trade is
 * mapped straight from the change and added to its account. An existing trade is found by
 * comparing its OrderId with the change's PositionId. A batch of V2 changes forces a refresh of
 * its own account whenever the trades history interactor has its V2 reaction enabled, with no
 * filtering of rejected changes. An update flagged for the trade history page refreshes the listed
 * accounts.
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
public class TradesHistoryPoolLSUpdatesListener : TransactionPoolLSUpdatesListener<ITradeHistory, PositionV2Change>,
    ITradesHistoryPoolLSUpdatesListener
{
    private readonly IPositionsV2LightstreamerUpdatesListenerProcessor _positionsV2LightstreamerUpdatesListenerProcessor;
    public TradesHistoryPoolLSUpdatesListener(
        IUserRepository userRepository,
        IMarketsRepository marketsRepository,
        IMapper mapper,
        IActiveOrdersLightstreamerUpdatesListenerProcessor activeOrdersLightstreamerUpdatesListenerProcessor,
        IActiveDMAOrdersLightstreamerUpdatesListenerProcessor activeDMAOrdersLightstreamerUpdatesListenerProcessor,
        IPositionsV2LightstreamerUpdatesListenerProcessor positionsV2LightstreamerUpdatesListenerProcessor,
        IOrderV2ChangeHandlingValidator orderV2ChangeHandlingValidator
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
    /// Uses as, so this is null if PoolInteractor does not implement ITradesHistoryPoolInteractor.
    /// </summary>
    private ITradesHistoryPoolInteractor TradesHistoryPoolInteractor => PoolInteractor as ITradesHistoryPoolInteractor;

    protected override ITradeHistory GetExistingPoolItemForLsChange(List<ITradeHistory> allItems,
        PositionV2Change change)
    {
        // The trade's OrderId is compared with the change's PositionId. The lookup returns null
        // when none matches, and the first match when several do.
        return allItems.FirstOrDefault(item => item.OrderId == change.PositionId);
    }

    protected override void OnAddNewItem(PositionV2Change change, int tradingAccountId)
    {
        // Unlike the open positions listener, no market is attached; the trade is mapped from the
        // change alone.
        var trade = Mapper.Map<ITradeHistory>(change);

        PoolInteractor.AddItem(tradingAccountId, trade);
    }

    protected override Task OnCollectionsUpdate(LightstreamerUpdatesDeliveredParamsV1 updatesDeliveredParams)
    {
        var affectedPages = updatesDeliveredParams.AffectedPages;
        // Refreshes the listed accounts only when TradeHistoryPage is among the affected page
        // flags.
        if (!affectedPages.HasFlag(LightstreamerUpdateAffectedPages.TradeHistoryPage))
            return Task.CompletedTask;

        return PoolInteractor.ForceUpdateItems(updatesDeliveredParams.TradingAccountIds);
    }

    protected override string GetChangeId(PositionV2Change change)
    {
        return change.PositionId.ToString();
    }

    /// <summary>
    /// The contents of the list are not examined; if the interactor reacts to V2 updates, only this
    /// batch's account is refreshed.
    /// </summary>
    protected override Task DoProcessV2Changes(int tradingAccountId, List<PositionV2Change> list)
    {
        if (!TradesHistoryPoolInteractor.ReactOnLightstreamerUpdatesV2)
            return Task.CompletedTask;

        return PoolInteractor.ForceUpdateItems(new List<int> { tradingAccountId });
    }

    protected override Task<bool> ChangeShouldBeProcessedByV2(PositionV2Change changeType)
    {
        return OrderV2ChangeHandlingValidator.ShouldBeHandledByV2Flow(changeType);
    }
}
