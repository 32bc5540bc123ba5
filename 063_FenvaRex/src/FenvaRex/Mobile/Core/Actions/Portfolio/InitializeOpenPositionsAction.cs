/*
 * Loads the open positions, groups them into aggregates with the aggregates factory, maps those to
 * presentation objects and replaces the positions shown by the view model. Command builders get
 * the Portfolio action source at construction, the busy handler type when one is attached, and
 * their invocation origins at the start of each run. InitializePositions walks every position
 * inside every aggregate. It gives each one shared navigation, edit and menu commands, plus a
 * quick-close command chosen by its market and the user's role. It also sets label keys, which
 * depend on whether the user has the NFA role. Finally clears the view model's orders-changing
 * flag after each run.
 */
using FenvaRex.Domain.Adapter.Extensions;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Aggregates;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Portfolio.Interfaces;
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.Commands.Positions.Close.Interfaces;
using FenvaRex.Mobile.Core.Commands.Positions.Interfaces;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Portfolio.Interfaces;
using MapsterMapper;
using MvvmCross.Commands;
using System.Collections.Generic;
using SOLRIRO.Markets.Contracts.Commands;
using SOLRIRO.Portfolio.Contracts.Models.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Portfolio;

public class InitializeOpenPositionsAction : GuardedDataContextAction<IPositionsViewModel>, IInitializeOpenPositionsAction
{
    private readonly IOpenPositionsPool _openPositionsPool;
    private readonly IMapper _mapper;
    private readonly INavigateToClosePositionViewModelCommandBuilder _navigateToClosePositionViewModelCommandBuilder;
    private readonly IPositionSelectedCommandBuilder _positionSelectedCommandBuilder;
    private readonly IOpenMarketMenuCommandBuilder _openMarketMenuCommandBuilder;
    private readonly IQuickClosePositionCommandBuilder _quickClosePositionCommandBuilder;
    private readonly IQuickCloseCryptoPositionCommandBuilder _quickCloseCryptoPositionCommandBuilder;
    private readonly IPositionsAggregatesFactory _positionsAggregatesFactory;
    private readonly IUserRepository _userRepository;

    public InitializeOpenPositionsAction(
        IOpenPositionsPool openPositionsPool,
        IMapper mapper,
        INavigateToClosePositionViewModelCommandBuilder navigateToClosePositionViewModelCommandBuilder,
        IPositionSelectedCommandBuilder positionSelectedCommandBuilder,
        IOpenMarketMenuCommandBuilder openMarketMenuCommandBuilder,
        IQuickClosePositionCommandBuilder quickClosePositionCommandBuilder,
        IQuickCloseCryptoPositionCommandBuilder quickCloseCryptoPositionCommandBuilder,
        IPositionsAggregatesFactory positionsAggregatesFactory,
        IUserRepository userRepository)
    {
        _openPositionsPool = openPositionsPool;
        _mapper = mapper;
        _navigateToClosePositionViewModelCommandBuilder = navigateToClosePositionViewModelCommandBuilder;
        _positionSelectedCommandBuilder = positionSelectedCommandBuilder;
        _openMarketMenuCommandBuilder = openMarketMenuCommandBuilder;
        _quickClosePositionCommandBuilder = quickClosePositionCommandBuilder;
        _quickCloseCryptoPositionCommandBuilder = quickCloseCryptoPositionCommandBuilder;
        _positionsAggregatesFactory = positionsAggregatesFactory;
        _userRepository = userRepository;

        // The action source is stamped once per builder here. Invocation origins are set per run
        // in Execute.
        _navigateToClosePositionViewModelCommandBuilder.AttachActionSource(ActionSource.Portfolio);
        _quickClosePositionCommandBuilder.AttachActionSource(ActionSource.Portfolio);
        _quickCloseCryptoPositionCommandBuilder.AttachActionSource(ActionSource.Portfolio);
        _positionSelectedCommandBuilder.AttachActionSource(ActionSource.Portfolio);
        _openMarketMenuCommandBuilder.AttachActionSource(ActionSource.Portfolio);
    }

    /// <summary>
    /// Long-operation notices are suppressed while the view model's orders-changing flag is set.
    /// Finally resets the flag, so the suppression lasts for one run only.
    /// </summary>
    protected override bool ShouldNotifyAboutLongOperation => !DataContext.OrdersChangingFromLightstreamer;

    protected override bool ShouldRunOnBackgroundThread => true;

    protected override bool AllowConcurrentExecutions => false;

    protected override void OnBusyHandlerAttached(Type busyHandlerType)
    {
        base.OnBusyHandlerAttached(busyHandlerType);

        _navigateToClosePositionViewModelCommandBuilder.AttachBusyHandlerType(busyHandlerType);
        _quickClosePositionCommandBuilder.AttachBusyHandlerType(busyHandlerType);
        _quickCloseCryptoPositionCommandBuilder.AttachBusyHandlerType(busyHandlerType);
        _positionSelectedCommandBuilder.AttachBusyHandlerType(busyHandlerType);
        _openMarketMenuCommandBuilder.AttachBusyHandlerType(busyHandlerType);
    }

    /// <summary>
    /// The two quick-close builders use the MinimumEnabled origin, while navigation and selection
    /// use the plain positions-page origin. The open-market-menu builder gets no origin.
    /// </summary>
    protected override async Task Execute(CancellationToken cancellationToken = new())
    {
        _navigateToClosePositionViewModelCommandBuilder.AttachInvocationOrigin(InvocationOrigin.PortfolioPositionsPage);
        _quickClosePositionCommandBuilder.AttachInvocationOrigin(InvocationOrigin.PortfolioPositionsPageMinimumEnabled);
        _quickCloseCryptoPositionCommandBuilder.AttachInvocationOrigin(InvocationOrigin.PortfolioPositionsPageMinimumEnabled);
        _positionSelectedCommandBuilder.AttachInvocationOrigin(InvocationOrigin.PortfolioPositionsPage);

        var allPositions = await _openPositionsPool.GetOpenPositions();
        // The aggregates factory decides how the flat list of positions is grouped. Everything
        // after this works on those groups.
        var positionsAggregates = _positionsAggregatesFactory.Create(allPositions);
        var positionsAggregatesPO = InitializePositions(positionsAggregates);

        await DataContext.ReplaceOpenPositions(positionsAggregatesPO);
    }

    protected override Task Finally()
    {
        DataContext.OrdersChangingFromLightstreamer = false;

        return base.Finally();
    }

    /// <summary>
    /// Maps the aggregates to presentation objects and then fills in the commands and text keys on
    /// each position inside them. It returns the mapped list itself.
    /// </summary>
    private IList<IPositionsAggregatePO> InitializePositions(IList<IPositionsAggregate> positionsAggregates)
    {
        var positionsAggregatesPO = _mapper.Map<IList<IPositionsAggregatePO>>(positionsAggregates);

        // These defaults stay in place when no user can be read: take-profit and stop-loss labels,
        // with the user treated as not cash-equity.
        var openPositionLabel = "TakeProfitShortLabel";
        var closePositionLabel = "StopLossShortLabel";
        var isCashEquityUser = false;
        if (_userRepository.TryGetUser(out var user))
        {
            isCashEquityUser = user.Roles.IsCashEquityUser;
            // NFA users see associated limit and stop labels instead of take-profit and stop-loss
            // labels.
            if (user.Roles.IsNfaUser)
            {
                openPositionLabel = "AssociatedLimitShortLabel";
                closePositionLabel = "AssociatedStopShortLabel";
            }
        }

        // These three commands are built once and shared by every position row.
        var openClosePositionCommand = _navigateToClosePositionViewModelCommandBuilder.BuildCommand();
        var editPositionCommand = _positionSelectedCommandBuilder.BuildCommand();
        var openMarketCommand = _openMarketMenuCommandBuilder.BuildCommand();
        // SelectMany flattens the groups. For example, two aggregates holding 3 and 1 positions
        // make this loop run 4 times.
        foreach (var positionPO in positionsAggregatesPO.SelectMany(position => position.Positions))
        {
            positionPO.OpenClosePositionCommand = openClosePositionCommand;
            // The quick-close command is built per position, because the right command depends on
            // that position's market.
            positionPO.QuickClosePositionCommand = GetQuickClosePositionCommand(positionPO.Position.Market, isCashEquityUser);
            positionPO.EditPositionCommand = editPositionCommand;
            positionPO.OpenMoreMenuCommand = openMarketCommand;
            positionPO.SetLimitShortTextKey(openPositionLabel);
            positionPO.SetStopShortTextKey(closePositionLabel);
        }

        return positionsAggregatesPO;
    }

    /// <summary>
    /// Crypto markets are checked first, so a crypto position gets the crypto quick-close whatever
    /// the user's role. Other positions get the plain quick-close for users who are not
    /// cash-equity. Cash-equity users get a fresh command from the close-screen navigation builder
    /// instead. For example, a non-crypto position held by a cash-equity user opens the close
    /// screen.
    /// </summary>
    private IMvxAsyncCommand<IPositionBase> GetQuickClosePositionCommand(IMarket market, bool isCashEquityUser)
    {
        if (market.IsCryptoMarket())
        {
            return _quickCloseCryptoPositionCommandBuilder.BuildCommand();
        }

        return !isCashEquityUser
            ? _quickClosePositionCommandBuilder.BuildCommand()
            : _navigateToClosePositionViewModelCommandBuilder.BuildCommand();
    }
}
