/*
 * Closes the positions of an aggregate that share one direction. It sends the close direction, the
 * position ids and DataContext.QuantityToClose to the same-direction close action. Execution
 * silently cancels the quote, marks the request as sent, starts deal-time measurement and awaits
 * the action. The outcome is published as a PositionsCloseResponseMessage, queued to run after the
 * command finishes, even when the response is null. CanExecute adds a network check on top of the
 * base validation.
 */
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.FenvaRex.Common.Enums;
using FenvaRex.Mobile.Core.Actions.Transactions.Interfaces;
using FenvaRex.Mobile.Core.Commands.Positions.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Extensions.Models;
using FenvaRex.Mobile.Core.Factories.Validators.Interfaces;
using FenvaRex.Mobile.Core.Messenger.Messages.Positions;
using FenvaRex.Mobile.Core.Services.PerformanceKPI.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Positions;
using System.Threading;
using System.Threading.Tasks;

namespace FenvaRex.Mobile.Core.Commands.Positions.Close
{
    [ManualIoCRegistration]
    public class CloseSameDirectionPositionsCommandBuilder: ClosePositionsCommandBuilderBase,
        ICloseSameDirectionPositionsCommandBuilder
    {
        private readonly ICloseSameDirectionPositionsAction _closeSameDirectionPositionsAction;
        private readonly IPerformanceKPIService _performanceKpiService;
        private readonly IConnectivityWatcher _connectivityWatcher;

        public CloseSameDirectionPositionsCommandBuilder(ICloseSameDirectionPositionsAction closeSameDirectionPositionsAction,
            IClosePositionValidatorFactory closePositionValidatorFactory,
            IPerformanceKPIService performanceKpiService,
            IConnectivityWatcher connectivityWatcher) : base(closePositionValidatorFactory)
        {
            _closeSameDirectionPositionsAction = closeSameDirectionPositionsAction;
            _performanceKpiService = performanceKpiService;
            _connectivityWatcher = connectivityWatcher;
        }

        protected override void OnActionSourceAttached(ActionSource actionSource)
        {
            base.OnActionSourceAttached(actionSource);
            _closeSameDirectionPositionsAction.AttachActionSource(actionSource);
        }

        protected override async Task ExecuteCommandAction(CancellationToken cancellationToken = default)
        {
            // Both CloseOrderDirection and the aggregate's own OrderDirection are sent. The market
            // id comes from DataContext.Market rather than from the aggregate.
            var parameter = new ICloseSameDirectionPositionsAction.Parameter(
                DataContext.Market.Id,
                DataContext.Quote,
                DataContext.PositionsAggregate.CloseOrderDirection,
                DataContext.PositionsAggregate.Positions.GetIds(),
                DataContext.QuantityToClose,
                DataContext.AdjustPriceValue,
                DataContext.PositionsAggregate.OrderDirection
            );

            DataContext.CancelQuoteSilently();
            DataContext.IsRequestSent = true;
            
            _performanceKpiService.StartMeasureDealTime();

            var response = await _closeSameDirectionPositionsAction.ExecuteGuarded(parameter);
            // On a null response the measurement is cancelled, but a message with null order,
            // direction and last field is still queued. Listeners therefore hear of the attempt
            // either way.
            if (response == null)
            {
                _performanceKpiService.CancelMeasureDealTime();
          
                InvokeAfterCommandExecutedTaskQueue.Enqueue(() =>
                {
					 Messenger.Publish(new PositionsCloseResponseMessage(this, DataContext.PositionsAggregate.Market, null, null, null));
                });
                
               
                return;
            }

            InvokeAfterCommandExecutedTaskQueue.Enqueue(() =>
            {
                 // Carries the trade order and its position direction; the last argument is null
                 // in both branches.
                 Messenger.Publish(new PositionsCloseResponseMessage(this, DataContext.PositionsAggregate.Market, response?.TradeOrder, response?.PositionDirection, null));
			});
            
            // A quote in the trade order cancels the measurement; EndMeasureDealTime still
            // follows.
            if (response.TradeOrder?.Quote != null)
            {
                _performanceKpiService.CancelMeasureDealTime();
            }
            
            _performanceKpiService.EndMeasureDealTime();
        }
        
         protected override bool CanExecute()
        {
            // Requires NetworkAccess.Internet exactly. Any other connectivity value disables the
            // command even when validation passes.
            return base.CanExecute() && _connectivityWatcher.CurrentNetworkAccess == NetworkAccess.Internet;
        }
    }
}
