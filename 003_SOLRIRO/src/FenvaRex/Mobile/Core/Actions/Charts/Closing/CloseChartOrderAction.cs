/*
 * Cancels one order drawn on a market chart and reports the outcome. Attaching an action source
 * records two analytics events, and the first one carries the chart's market id. Execution hands
 * the order to the cancel order action, shows a success or failure snackbar, and maps the result
 * to a closing state.
 */
using MvvmCross;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Charts.Closing.Interfaces;
using FenvaRex.Mobile.Core.Actions.Charts.Closing.Parameters.Interfaces;
using FenvaRex.Mobile.Core.Actions.Orders.Interfaces;
using FenvaRex.Mobile.Core.Enums.Chart;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using MapsterMapper;
using SOLRIRO.ModularisationBucket.UiStates.ChartState;

namespace FenvaRex.Mobile.Core.Actions.Charts.Closing
{
    public class CloseChartOrderAction : GuardedDataContextResultAction<IMarketChartViewModelBase, ICloseChartOrderParam, OrderOnChartClosingState>,
        ICloseChartOrderAction
    {
        private readonly IDialogService _dialogService;
        private readonly IMapper _mapper;
        private readonly ICancelOrderAction _cancelOrderAction;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CloseChartOrderAction(IMapper mapper, IDialogService dialogService, ICancelOrderAction cancelOrderAction)
        {
            _mapper = mapper;
            _dialogService = dialogService;
            _cancelOrderAction = cancelOrderAction;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnActionSourceAttached(ActionSource actionSource)
        {
            // If the data context is not an IMarketChartViewModelBase, the MarketId attribute is
            // still added but holds no id.
            _analyticsProvider.SetEvent(UIEvent.Transaction__ClosePosition)
                .AddAttribute("MarketId", $"{(_dataContext.DataContext as IMarketChartViewModelBase)?.MarketId}")
                .Save();
            _analyticsProvider.SetEvent(UIEvent.Closing_Prompt_Displayed).Save();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override async Task<OrderOnChartClosingState> CoreExecuteWithoutConfirmAsync(ICloseChartOrderParam parameter)
        {
            // The cancel result alone decides which snackbar is shown and which state is returned.
            var orderAction = await _cancelOrderAction.ExecuteProtectedWithResultAsync(parameter.Order);

            if (orderAction.IsSuccess)
            {
                NavigateToRootIfNecessary(parameter.ShouldNavigateBackOnSuccess);

                // The body says order for the ChartPrice source and all orders for any other
                // source.
                ShowSnackbarMessage(Resources.OrderTransaction_OnOrderClosed_Title,
                    parameter.Source == CloseChartOrderSource.ChartPrice
                        ? Resources.OrderTransaction_OnOrderClosed_Message
                        : Resources.OrderTransaction_OnAllOrdersClosed_Message);
            }
            else
            {
                // A failed cancel reuses the position-closing failure resources.
                ShowSnackbarMessage(Resources.OrderTransaction_OnPositionClosedUnsuccessful, Resources.OnClosePositionsUnsuccessful);
            }

            return orderAction.IsSuccess ? OrderOnChartClosingState.Success : OrderOnChartClosingState.Unsuccessful;
        }

        /// <summary>
        /// The dialog service is resolved from the MvvmCross container on every call rather than
        /// taken from the injected field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowSnackbarMessage(string key, string message)
        {
            Mvx.IoCProvider.Resolve<IDialogService>()
                .ShowNormalSnackbarMessage(key, message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void NavigateToRootIfNecessary(bool shouldNavigateBackOnSuccess)
        {
        }
    }
}
