/*
 * Loads the user's active orders, turns them into presentation objects for the portfolio orders
 * screen and hands the list to the view model. The constructor tags each of the five command
 * builders with the Portfolio action source, a busy-handler hook passes each of them the busy
 * handler type, and every run of Execute sets the invocation origin before building commands. The
 * account decides which builders make the cancel and edit commands that all order rows share.
 * Finally clears the view model's orders-changing flag after each run, whether Execute succeeded
 * or not.
 */
using FenvaRex.Domain.Adapter.Extensions;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Portfolio.Interfaces;
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.Commands.Orders.Interfaces;
using FenvaRex.Mobile.Core.Commands.TradeV2.Interfaces;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.ViewModels.Portfolio.Interfaces;
using MapsterMapper;
using MvvmCross.Commands;
using SOLRIRO.Markets.Contracts.Commands;

namespace FenvaRex.Mobile.Core.Actions.Portfolio;

public class InitializeActiveOrdersAction : GuardedDataContextAction<IOrdersViewModel>, IInitializeActiveOrdersAction
{
    private readonly IActiveOrdersPool _activeOrdersPool;
    private readonly IMapper _mapper;
    private readonly ICancelOrderCommandBuilder _cancelOrderCommandBuilder;
    private readonly IOpenMarketMenuCommandBuilder _openMarketMenuCommandBuilder;
    private readonly IOrderSelectedCommandBuilder _orderSelectedCommandBuilder;
    private readonly ICancelStopLimitOrderV2CommandBuilder _cancelStopLimitOrderV2CommandBuilder;
    private readonly IOpenEditOrderV2CommandBuilder _openEditOrderV2CommandBuilder;
    private readonly IUserRepository _userRepository;

    public InitializeActiveOrdersAction(
        IActiveOrdersPool activeOrdersPool,
        IMapper mapper,
        ICancelOrderCommandBuilder cancelOrderCommandBuilder,
        IOpenMarketMenuCommandBuilder openMarketMenuCommandBuilder,
        IOrderSelectedCommandBuilder orderSelectedCommandBuilder,
        ICancelStopLimitOrderV2CommandBuilder cancelStopLimitOrderV2CommandBuilder,
        IOpenEditOrderV2CommandBuilder openEditOrderV2CommandBuilder,
        IUserRepository userRepository)
    {
        _activeOrdersPool = activeOrdersPool;
        _mapper = mapper;
        _cancelOrderCommandBuilder = cancelOrderCommandBuilder;
        _openMarketMenuCommandBuilder = openMarketMenuCommandBuilder;
        _orderSelectedCommandBuilder = orderSelectedCommandBuilder;
        _cancelStopLimitOrderV2CommandBuilder = cancelStopLimitOrderV2CommandBuilder;
        _openEditOrderV2CommandBuilder = openEditOrderV2CommandBuilder;
        _userRepository = userRepository;

        // The action source is set once here, because these builder instances stay with this
        // action for its whole life.
        _cancelOrderCommandBuilder.AttachActionSource(ActionSource.Portfolio);
        _openMarketMenuCommandBuilder.AttachActionSource(ActionSource.Portfolio);
        _orderSelectedCommandBuilder.AttachActionSource(ActionSource.Portfolio);
        _cancelStopLimitOrderV2CommandBuilder.AttachActionSource(ActionSource.Portfolio);
        _openEditOrderV2CommandBuilder.AttachActionSource(ActionSource.Portfolio);
    }

    protected override bool ShouldNotifyAboutLongOperation => !DataContext.OrdersChangingFromLightstreamer;

    protected override bool ShouldRunOnBackgroundThread => true;

    protected override bool AllowConcurrentExecutions => false;

    /// <summary>
    /// Passes the busy handler type on to all five builders, so the commands they build later
    /// report to the same handler as this action.
    /// </summary>
    protected override void OnBusyHandlerAttached(Type busyHandlerType)
    {
        base.OnBusyHandlerAttached(busyHandlerType);

        _cancelOrderCommandBuilder.AttachBusyHandlerType(busyHandlerType);
        _openMarketMenuCommandBuilder.AttachBusyHandlerType(busyHandlerType);
        _orderSelectedCommandBuilder.AttachBusyHandlerType(busyHandlerType);
        _cancelStopLimitOrderV2CommandBuilder.AttachBusyHandlerType(busyHandlerType);
        _openEditOrderV2CommandBuilder.AttachBusyHandlerType(busyHandlerType);
    }

    /// <summary>
    /// Only the legacy cancel builder is given the view model. The other builders never receive it
    /// from this class.
    /// </summary>
    protected override void OnDataContextAttached(IOrdersViewModel dataContext)
    {
        base.OnDataContextAttached(dataContext);

        _cancelOrderCommandBuilder.AttachDataContext(dataContext);
    }

    /// <summary>
    /// The invocation origin is set again on every run, before any command is built. The
    /// open-market-menu builder gets no origin here.
    /// </summary>
    protected override async Task Execute(CancellationToken cancellationToken = new())
    {
        _orderSelectedCommandBuilder.AttachInvocationOrigin(InvocationOrigin.PortfolioPositionsPage);
        _cancelStopLimitOrderV2CommandBuilder.AttachInvocationOrigin(InvocationOrigin.PortfolioPositionsPage);
        _openEditOrderV2CommandBuilder.AttachInvocationOrigin(InvocationOrigin.PortfolioPositionsPage);

        var allOrders = await _activeOrdersPool.GetActiveOrders();

        var openMarketCommand = _openMarketMenuCommandBuilder.BuildCommand();

        // Each command is built once per run, and every order row shares that same instance.
        IMvxAsyncCommand<IOrder> cancelOrderCommand;
        IMvxAsyncCommand<IPOBase> editOrderCommand;
        // Cash-equity accounts get the V2 stop-limit cancel and the V2 edit screen. Every other
        // account gets the legacy cancel and the order-selected command for editing.
        if (_userRepository.IsCashEquityUserLoggedIn())
        {
            cancelOrderCommand = _cancelStopLimitOrderV2CommandBuilder.BuildCommand();
            editOrderCommand = _openEditOrderV2CommandBuilder.BuildCommand();
        }
        else
        {
            cancelOrderCommand = _cancelOrderCommandBuilder.BuildCommand();
            editOrderCommand = _orderSelectedCommandBuilder.BuildCommand();
        }

        // A null result from the pool empties the view model's list instead of leaving stale rows.
        // The commands built above then go unused.
        if (allOrders is null)
        {
            await DataContext.ReplaceOpenOrders(new List<IOrderPO>());
            return;
        }

        // Associated orders are dropped from the list. For example, 5 active orders with 2
        // associated give 3 rows.
        var notAssociatedOrders = allOrders.Where(o => !o.IsAssociated);

        // ToList runs the mapping once, before the list reaches the view model. Without it, every
        // enumeration of the deferred query would map the orders again.
        var ordersPO = notAssociatedOrders.Select(order =>
        {
            var orderPO = _mapper.Map<IOrderPO>(order);

            orderPO.CancelOrderCommand = cancelOrderCommand;
            orderPO.OpenMoreMenuCommand = openMarketCommand;
            orderPO.EditOrderCommand = editOrderCommand;
            return orderPO;
        })
        .ToList();

        await DataContext.ReplaceOpenOrders(ordersPO);
    }

    /// <summary>
    /// Clearing the flag means the next run reports its long operation again, unless the flag is
    /// set again before that run.
    /// </summary>
    protected override Task Finally()
    {
        DataContext.OrdersChangingFromLightstreamer = false;

        return base.Finally();
    }
}
