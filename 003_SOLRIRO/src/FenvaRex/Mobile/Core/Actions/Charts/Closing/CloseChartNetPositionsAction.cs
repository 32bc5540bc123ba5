/*
 * Closes the net positions shown on a market chart, first asking the user for a yes/no
 * confirmation unless the no-confirm path is called directly. Attaching an action source
 * subscribes to order messages from the listener processor and to changes in the open positions
 * pool. Attaching an invocation origin refreshes that pool and hooks property-change handlers on
 * each position, its current trade and that trade's stop order. Execution builds one close request
 * from the parameter's aggregates and picks the same-direction or multi-direction close action by
 * net direction. It then shows a snackbar, asks the navigate action to move on with the success
 * flag, and maps the response to a closing state.
 */
using MvvmCross;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Aggregates;
using FenvaRex.Domain.Models.Positions.Enums;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Domain.Processors.Interfaces;
using FenvaRex.Mobile.Core.Actions.Charts.Closing.Interfaces;
using FenvaRex.Mobile.Core.Actions.Charts.Closing.Parameters.Interfaces;
using FenvaRex.Mobile.Core.Actions.Transactions.Interfaces;
using FenvaRex.Mobile.Core.Enums.Chart;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions;
using SOLRIRO.ModularisationBucket.Actions;
using FenvaRex.Mobile.Core.Models.Trade;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Charts.Closing
{
    public partial class CloseChartNetPositionsAction : CloseChartPositionActionBase<IMarketChartViewModelBase, ICloseChartNetPositionsParam>,
        ICloseChartNetPositionsAction
    {
        private readonly IDialogService _dialogService;
        private readonly IActiveOrdersLightstreamerUpdatesListenerProcessor _activeOrdersLightstreamerUpdatesListenerProcessor;
        private readonly IOpenPositionsPool _openPositionsPool;
        private readonly ITradesHistoryPool _tradesHistoryPool;
        private readonly ICloseSameDirectionPositionsAction _closeSameDirectionPositionsAction;
        private readonly ICloseMultiDirectionPositionsAction _closeMultiDirectionPositionsAction;
        private readonly INavigateToClosePositionAction _navigateToClosePositionAction;
        private readonly List<IPositionsAggregate> _positionsAggregates = new List<IPositionsAggregate>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CloseChartNetPositionsAction(
            IDialogService dialogService,
            IActiveOrdersLightstreamerUpdatesListenerProcessor activeOrdersLightstreamerUpdatesListenerProcessor,
            IOpenPositionsPool openPositionsPool,
            ITradesHistoryPool tradesHistoryPool,
            ICloseSameDirectionPositionsAction closeSameDirectionPositionsAction,
            ICloseMultiDirectionPositionsAction closeMultiDirectionPositionsAction,
            INavigateToClosePositionAction navigateToClosePositionAction)
        {
            _dialogService = dialogService;
            _activeOrdersLightstreamerUpdatesListenerProcessor = activeOrdersLightstreamerUpdatesListenerProcessor;
            _openPositionsPool = openPositionsPool;
            _tradesHistoryPool = tradesHistoryPool;
            _closeSameDirectionPositionsAction = closeSameDirectionPositionsAction;
            _closeMultiDirectionPositionsAction = closeMultiDirectionPositionsAction;
            _navigateToClosePositionAction = navigateToClosePositionAction;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnActionSourceAttached(ActionSource actionSource)
        {
            // The base handling runs before the order message handler and the pool callback are
            // attached.
            base.OnActionSourceAttached(actionSource);

            _activeOrdersLightstreamerUpdatesListenerProcessor.MessageReceived += OnOrderMessageReceived;
            _openPositionsPool.Subscribe(OnPositionAggregatesChanged);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnInvocationOriginAttached(InvocationOrigin invocationOrigin)
        {
            base.OnInvocationOriginAttached(invocationOrigin);

            // Hooks change handlers on the positions of the current parameter, so the parameter
            // must already hold its aggregates at this point.
            GetAndSubscribePositionsAggregates(parameter.Positions);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override async Task<OrderOnChartClosingState> CoreExecuteAsync(ICloseChartNetPositionsParam parameter)
        {
            // The title and body come from string resources; the awaited result decides whether
            // anything is closed.
            var showConfirmDialog = await _dialogService
                .ShowYesNoDialog(Resources.PositionsNavigationController_CloseClick_Title,
                    Resources.PositionsNavigationController_CloseClick_CloseTitle);

            // Only an explicit No cancels and returns NotClosed; any other dialog result goes on
            // to close without asking again.
            return showConfirmDialog.Result == DialogResult.No
                ? OrderOnChartClosingState.NotClosed
                : await CoreExecuteWithoutConfirmAsync(parameter);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override async Task<OrderOnChartClosingState> CoreExecuteWithoutConfirmAsync(ICloseChartNetPositionsParam parameter)
        {
            // The market id is taken from the first aggregate, so Positions must hold at least one
            // entry or the index throws. Each aggregate becomes one position through GetPosition.
            // The last flag is true only when the source is CloseAllPosition.
            var closePositionParameter = new ClosePositionsParameter(
                parameter.Positions[0].MarketId,
                parameter.Positions.Select(x => x.GetPosition()).ToArray(),
                1000,
                parameter.Source == CloseChartOrderSource.CloseAllPosition);

            ISAResponse ret;

            // Any non-flat net direction sends the whole request to the same-direction close
            // action.
            if (parameter.NetDirection != NetDirection.Flat)
            {
                ret = await _closeSameDirectionPositionsAction
                    .ExecuteProtectedAsync(closePositionParameter);
            }
            else
            {
                // Flat net direction: the market is looked up by the first aggregate's market id
                // and the aggregates are closed through the multi-direction action instead.
                var market = _openPositionsPool.GetMarketById(parameter.Positions[0].MarketId);

                var closeAllPositions = new List<IPositionsAggregate> { parameter.Positions[0] };

                // With exactly two aggregates, the pool is searched for the first aggregate that
                // is not the first parameter entry (by reference) and that has the second entry's
                // market id and net size in units. Example: parameter [A, B], pool holds A and C
                // with C matching B's market and size; the list sent becomes [A, C]. With no match
                // only A is sent, and with one or three or more entries only the first is used.
                if (parameter.Positions.Length == 2)
                {
                    var equivalentPositionAggregation = _openPositionsPool.PositionsAggregates
                        .FirstOrDefault(x => x != parameter.Positions[0]
                                             && x.MarketId == parameter.Positions[1].MarketId
                                             && x.NetPosition.SizeInUnits == parameter.Positions[1].NetPosition.SizeInUnits);

                    if (equivalentPositionAggregation != null)
                    {
                        closeAllPositions.Add(equivalentPositionAggregation);
                    }
                }

                // The third tuple item is passed as null here.
                ret = await _closeMultiDirectionPositionsAction
                    .ExecuteProtectedAsync((market, closeAllPositions, null));
            }

            // The single-position wording is used only when exactly one aggregate was passed in.
            ShowResult(ret.IsSuccess, parameter.Positions.Length == 1, parameter.Source);

            // Navigation is requested whether or not the close succeeded; the success flag is
            // passed along.
            _navigateToClosePositionAction.Navigate(ret.IsSuccess, parameter.Source);

            return ret.IsSuccess ? OrderOnChartClosingState.Success : OrderOnChartClosingState.Unsuccessful;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetAndSubscribePositionsAggregates(IEnumerable<IPositionsAggregate> positionsAggregates)
        {
            // Blocks on the pool refresh through the dialog service. If the refresh reports false,
            // a trace line is written and no handlers are hooked at all.
            bool isUpToDate = _dialogService.GetResultSynchronously(_openPositionsPool.EnsureUpToDateAsync());

            if (!isUpToDate)
            {
                Trace.WriteLine("openPositionsPool.EnsureUpToDateAsync() failed");

                return;
            }

            foreach (var netDirectionPositionsGroupPO in positionsAggregates)
            {
                // Null entries in an aggregate's positions are skipped.
                var includedPositions = netDirectionPositionsGroupPO.Positions.Where(x => x != null).ToList();
                foreach (var position in includedPositions)
                {
                    // Removing before adding keeps a single subscription per position when this
                    // runs again for the same position.
                    position.PropertyChanged -= OnPositionPropertyChanged;
                    position.PropertyChanged += OnPositionPropertyChanged;

                    // Trade and stop-order handlers are hooked only for open positions that have a
                    // current trade in the trades history pool.
                    if (!position.IsOpenPosition || !_tradesHistoryPool.TryGetCurrentTrade(position.Id, out var currentTrade))
                    {
                        continue;
                    }

                    currentTrade.PropertyChanged -= OnLimitOrderPropertyChanged;
                    currentTrade.PropertyChanged += OnLimitOrderPropertyChanged;

                    // A stop order is hooked only when it implements
                    // IStopTradeOrderWithRecursiveQuantity; other stop orders are left alone.
                    if (currentTrade.StopOrder is IStopTradeOrderWithRecursiveQuantity stopWrapper)
                    {
                        stopWrapper.PropertyChanged -= OnStopOrderPropertyChanged;
                        stopWrapper.PropertyChanged += OnStopOrderPropertyChanged;
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowResult(bool success, bool isOnePositionClosed, CloseChartOrderSource source)
        {
            // A failure shows the unsuccessful title and body and skips the success wording.
            if (!success)
            {
                ShowSnackbarMessage(Resources.OrderTransaction_OnPositionClosedUnsuccessful, Resources.OnClosePositionsUnsuccessful);
                return;
            }

            // On success the title depends on whether one or several positions were closed. The
            // body says positions for the ChartPrice source and orders for any other source.
            if (isOnePositionClosed)
            {
                ShowSnackbarMessage(Resources.OrderTransaction_OnPositionClosed_Title,
                    source == CloseChartOrderSource.ChartPrice
                        ? Resources.OrderTransaction_OnPositionClosed_Message
                        : Resources.OrderTransaction_OnOrderClosed_Message);
            }
            else
            {
                ShowSnackbarMessage(Resources.OrderTransaction_OnAllPositionsClosed_Title,
                    source == CloseChartOrderSource.ChartPrice
                        ? Resources.OrderTransaction_OnAllPositionsClosed_Message
                        : Resources.OrderTransaction_OnAllOrdersClosed_Message);
            }
        }
    }
}
