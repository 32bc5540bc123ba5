/*
 * Fetches up to 100 stop-limit history entries from the orders history pool, maps them to
 * closed-order presentation objects and replaces the view model's closed orders.
 */
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Portfolio.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Portfolio.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Portfolio.Interfaces;
using MapsterMapper;

namespace FenvaRex.Mobile.Core.Actions.Portfolio;

public class InitializeOrdersHistoryAction(
    IOrdersHistoryPool ordersHistoryPool,
    IMapper mapper) : GuardedDataContextAction<IOrdersViewModel>, IInitializeOrdersHistoryAction
{
    private readonly IOrdersHistoryPool _ordersHistoryPool = ordersHistoryPool;
    private readonly IMapper _mapper = mapper;

    protected override bool ShouldNotifyAboutLongOperation => !DataContext.OrdersChangingFromLightstreamer;

    protected override bool ShouldRunOnBackgroundThread => true;

    protected override bool AllowConcurrentExecutions => false;

    protected override async Task Execute(CancellationToken cancellationToken = new())
    {
        // The pool is asked for 100 entries on every run, and the mapped result replaces the whole
        // closed-orders list.
        var stopLimitHistory = await _ordersHistoryPool.GetStopLimitOrderHistory(100);
        var stopLimitHistoryPO = _mapper.Map<IList<IClosedOrderPO>>(stopLimitHistory);

        await DataContext.ReplaceClosedOrders(stopLimitHistoryPO);
    }

    /// <summary>
    /// Clears the shared orders-changing flag, so later runs report long operations again.
    /// </summary>
    protected override Task Finally()
    {
        DataContext.OrdersChangingFromLightstreamer = false;

        return base.Finally();
    }
}
