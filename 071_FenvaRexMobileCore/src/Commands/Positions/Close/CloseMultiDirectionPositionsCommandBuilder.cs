/*
 * Closes an aggregate of buy and sell positions on one market through the multi-direction close
 * action. ExecuteCommandAction splits the aggregate into sell and buy quantities and position ids,
 * cancels the quote if needed, marks the request as sent, starts deal-time measurement and awaits
 * the action. A null response cancels the measurement and ends the command with no message.
 * Otherwise a MultiDirectionPositionCloseResponseMessage is queued to publish after the command
 * finishes. Validation and the exception handler context come from
 * ClosePositionsCommandBuilderBase.
 */
using SOLRIRO.FenvaRex.Common;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Transactions.Interfaces;
using FenvaRex.Mobile.Core.Commands.Positions.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Extensions.Models;
using FenvaRex.Mobile.Core.Factories.Validators.Interfaces;
using FenvaRex.Mobile.Core.Messenger.Messages.Positions;
using FenvaRex.Mobile.Core.Services.PerformanceKPI.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Positions;

namespace FenvaRex.Mobile.Core.Commands.Positions.Close
{
    [ManualIoCRegistration]
    public class CloseMultiDirectionPositionsCommandBuilder : ClosePositionsCommandBuilderBase,
        ICloseMultiDirectionPositionsCommandBuilder

    {
        private readonly ICloseMultiDirectionPositionsAction _closeMultiDirectionPositionsAction;
        private readonly IPerformanceKPIService _performanceKpiService;

        public CloseMultiDirectionPositionsCommandBuilder(ICloseMultiDirectionPositionsAction closeMultiDirectionPositionsAction,
            IClosePositionValidatorFactory closePositionOrderValidatorFactory,
            IPerformanceKPIService performanceKpiService) : base(closePositionOrderValidatorFactory)
        {
            _closeMultiDirectionPositionsAction = closeMultiDirectionPositionsAction;
            _performanceKpiService = performanceKpiService;
        }
            
            
        protected override void OnActionSourceAttached(ActionSource actionSource)
        {
            base.OnActionSourceAttached(actionSource);
            _closeMultiDirectionPositionsAction.AttachActionSource(actionSource);
        }

        protected override async Task ExecuteCommandAction(CancellationToken cancellationToken = default)
        {
            // Sell and buy sides are passed separately, each as a total quantity plus its position
            // ids, alongside the shared market id, quote and price adjustment.
            var parameter = new ICloseMultiDirectionPositionsAction.Parameter(
                DataContext.PositionsAggregate.Market.Id,
                DataContext.Quote,
                DataContext.PositionsAggregate.GetSellPositions().GetPositionsQuantity(),
                DataContext.PositionsAggregate.GetSellPositions().GetIds(),
                DataContext.PositionsAggregate.GetBuyPositions().GetPositionsQuantity(),
                DataContext.PositionsAggregate.GetBuyPositions().GetIds(),
                DataContext.AdjustPriceValue
            );
            
            // Both steps happen before the await, so they are in effect while the close request is
            // in flight.
            DataContext.CancelQuoteIfNecessary();
            DataContext.IsRequestSent = true;
            
            _performanceKpiService.StartMeasureDealTime();
            
            var response = await _closeMultiDirectionPositionsAction.ExecuteGuarded(parameter);
            if (response == null)
            {
                _performanceKpiService.CancelMeasureDealTime();
                return;
            }
            // The message is queued rather than published inline. The lambda reads
            // DataContext.PositionsAggregate.Market when the queue runs it, not at this point.
            InvokeAfterCommandExecutedTaskQueue.Enqueue(() =>
            {
                 Messenger.Publish(new MultiDirectionPositionCloseResponseMessage(this, response, DataContext.PositionsAggregate.Market));
			});

            // A quote on either side's trade order cancels the measurement; EndMeasureDealTime is
            // still called afterwards for every non-null response.
            if (response.BuyTradeOrder?.Quote != null || response.SellTradeOrder?.Quote != null)
            {
                _performanceKpiService.CancelMeasureDealTime();
            }

            _performanceKpiService.EndMeasureDealTime();
        }
    }
}
