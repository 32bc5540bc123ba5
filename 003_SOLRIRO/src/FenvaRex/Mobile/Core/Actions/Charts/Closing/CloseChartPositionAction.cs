/*
 * Closes the aggregate of positions that contains one chosen position on a market chart. It first
 * asks the open positions pool whether the market still has any open position, and treats an empty
 * market as already closed. Otherwise it takes the market's aggregate with the chosen position's
 * net direction and checks that the position is in it. Those positions go to the same-direction
 * close action or, for mixed directions, to the multi-direction close action along with the
 * market's reviewed margin requirement. The outcome is returned as a closing state.
 */
using MvvmCross;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Charts.Closing.Interfaces;
using FenvaRex.Mobile.Core.Actions.Charts.Closing.Parameters.Interfaces;
using FenvaRex.Mobile.Core.Actions.Transactions.Interfaces;
using FenvaRex.Mobile.Core.Enums.Chart;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using SOLRIRO.ModularisationBucket.UiStates.ChartState;
using FenvaRex.Mobile.Core.Models.Trade;
using FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using MapsterMapper;
using SOLRIRO.ModularisationBucket.Constants;
using FenvaRex.Domain.Repositories.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Charts.Closing
{
    public partial class CloseChartPositionAction : CloseChartPositionActionBase<IMarketChartViewModelBase, ICloseChartPositionParam>,
        ICloseChartPositionAction
    {
        private readonly IDialogService _dialogService;
        private readonly IMapper _mapper;
        private readonly ICloseSameDirectionPositionsAction _closeSameDirectionPositionsAction;
        private readonly ICloseMultiDirectionPositionsAction _closeMultiDirectionPositionsAction;
        private readonly IUserRepository _userRepository;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CloseChartPositionAction(
            IDialogService dialogService,
            IMapper mapper,
            ICloseSameDirectionPositionsAction closeSameDirectionPositionsAction,
            ICloseMultiDirectionPositionsAction closeMultiDirectionPositionsAction,
            IUserRepository userRepository)
        {
            _dialogService = dialogService;
            _mapper = mapper;
            _closeSameDirectionPositionsAction = closeSameDirectionPositionsAction;
            _closeMultiDirectionPositionsAction = closeMultiDirectionPositionsAction;
            _userRepository = userRepository;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnActionSourceAttached(ActionSource actionSource)
        {
            // Records the close-position event tagged with the chart's market id, then the
            // prompt-displayed event.
            _analyticsProvider.SetEvent(UIEvent.Transaction__ClosePosition)
                .AddAttribute("MarketId", $"{(_dataContext.DataContext as IMarketChartViewModelBase)?.MarketId}")
                .Save();
            _analyticsProvider.SetEvent(UIEvent.Closing_Prompt_Displayed).Save();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override async Task<OrderOnChartClosingState> CoreExecuteWithoutConfirmAsync(ICloseChartPositionParam parameter)
        {
            // Blocks on the pool check. When the market has no open position, nothing remains to
            // close, so the all-closed message is shown and Success is returned without calling
            // any close action.
            if (!_dialogService.GetResultSynchronously(_dataContext.DataContext.OpenPositionsPool.HasOpenPositionInMarket(parameter.Position.MarketId)))
            {
                ShowPositionsClosedSuccessfully(parameter.Source);

                return OrderOnChartClosingState.Success;
            }

            // Only the first aggregate whose net direction equals the chosen position's own net
            // direction is used.
            var closingAggregatePositions = _dataContext.DataContext.OpenPositionsPool
                .GetPositionsAggregatesForMarket(parameter.Position.MarketId)
                .FirstOrDefault(x => x.NetDirection == parameter.Position.PositionPO.NetDirection);

            // A missing aggregate, a null positions list, or an aggregate that does not contain
            // the chosen position all end as Unsuccessful with the failure snackbar.
            if (closingAggregatePositions?.Positions == null
                || !closingAggregatePositions.Positions.Contains(parameter.Position.PositionPO)
            )
            {
                ShowUnsuccessfulSnackbarMessage();

                return OrderOnChartClosingState.Unsuccessful;
            }

            // Null positions are dropped before conversion. The market id comes from the chosen
            // position, and the last flag is true only for the CloseAllPosition source.
            var closePositionParameter = new ClosePositionsParameter(
                parameter.Position.MarketId,
                closingAggregatePositions.Positions.Where(x => x != null).Select(x => x.GetPosition()).ToArray(),
                1000,
                parameter.Source == CloseChartOrderSource.CloseAllPosition);

            // If the aggregate is not an IPositionsAggregatePO, the null-conditional check below
            // yields false and the multi-direction branch runs.
            var positionsAggregatePO = closingAggregatePositions as IPositionsAggregatePO;
            ISAResponse ret;

            // Only aggregates flagged as same-direction use the simpler close action.
            if (positionsAggregatePO?.IsSameDirectionPositions == true)
            {
                ret = await _closeSameDirectionPositionsAction
                    .ExecuteProtectedAsync(closePositionParameter);
            }
            else
            {
                var market = _dataContext.DataContext.OpenPositionsPool.GetMarketById(parameter.Position.MarketId);

                // The pair's key is the market id and its value is the active orders pool's review
                // margin requirement for that market, or null when there is none.
                var keyValuePair = new KeyValuePair<string, decimal?>(market.Id, _dataContext.DataContext.ActiveOrdersPool.GetReviewMarginRequirementOrNull(market.Id));

                // A direct cast, so an aggregate of any other type throws InvalidCastException
                // here.
                var closingAggregatePositions1 = (PositionsAggregatePO)closingAggregatePositions;

                ret = await _closeMultiDirectionPositionsAction
                    .ExecuteProtectedAsync((market, new[] { closingAggregatePositions1 }, keyValuePair));
            }

            ShowResult(ret.IsSuccess, parameter.Source);

            NavigateToRootIfNecessary(parameter.ShouldNavigateBackOnSuccess);

            // Success follows the close response alone.
            return ret.IsSuccess ? OrderOnChartClosingState.Success : OrderOnChartClosingState.Unsuccessful;
        }

        /// <summary>
        /// The body says positions for the ChartPrice source and orders for any other source.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowPositionsClosedSuccessfully(CloseChartOrderSource source)
        {
            ShowSnackbarMessage(Resources.OrderTransaction_OnAllPositionsClosed_Title,
                source == CloseChartOrderSource.ChartPrice
                    ? Resources.OrderTransaction_OnAllPositionsClosed_Message
                    : Resources.OrderTransaction_OnAllOrdersClosed_Message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowUnsuccessfulSnackbarMessage()
        {
            ShowSnackbarMessage(Resources.OrderTransaction_OnPositionClosedUnsuccessful, Resources.OnClosePositionsUnsuccessful);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void NavigateToRootIfNecessary(bool shouldNavigateBackOnSuccess)
        {
        }
    }
}
