/*
 * Base view model for order-confirmation screens that close with an
 * ITradeOrderV2ConfirmationResult. Prepare copies the direction, the order summary and the
 * transaction type from the navigation parameter into bindable properties. Derived classes supply
 * the submit logic and the info text. Both commands are disabled while ProcessingARequest is true.
 * Cancel closes the screen with a Cancel result and no order response.
 */
using System.Threading.Tasks;
using FenvaRex.Domain.Enums;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Enums.TradeV2;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.PresentationObjects.TradeV2.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using MvvmCross.Commands;
using SOLRIRO.TradeTicketV2.Application.NavigationParams;
using SOLRIRO.TradeTicketV2.Application.NavigationResults;
using SOLRIRO.TradeTicketV2.Application.Services;

namespace SOLRIRO.TradeTicketV2.Application.ViewModels.Base
{
    public abstract class TradeOrderV2ConfirmationViewModelBase<TParameter> :
        ResultViewModelBase<TParameter, ITradeOrderV2ConfirmationResult>
        where TParameter : ITradeOrderV2ConfirmationViewModelParamsBase
    {
        private IOrderSummaryV2PO _orderSummaryPO;

        private TransactionTypeV2 _transactionType;

        private Direction _direction;

        private bool _processingARequest;
        
        public IOrderSummaryV2PO OrderSummaryPO
        {
            get => _orderSummaryPO;
            private set
            {
                // Uses Equals rather than a reference check, so assigning an equal summary raises
                // no PropertyChanged event.
                if (Equals(_orderSummaryPO, value))
                {
                    return;
                }
                _orderSummaryPO = value;
                RaisePropertyChanged(() => OrderSummaryPO);
            }
        }

        public TransactionTypeV2 TransactionType
        {
            get => _transactionType;
            private set
            {
                if (_transactionType == value)
                {
                    return;
                }
                _transactionType = value;
                RaisePropertyChanged(() => TransactionType);
            }
        }

        public Direction Direction
        {
            get => _direction;
            private set
            {
                if (_direction == value)
                {
                    return;
                }
                _direction = value;
                RaisePropertyChanged(() => Direction);
            }
        }

        public bool ProcessingARequest
        {
            get => _processingARequest;
            // Derived classes set this around a submit. The setter does not refresh the commands'
            // CanExecute state, so callers must call RaiseCanExecuteChanged themselves.
            protected set
            {
                if (_processingARequest == value)
                {
                    return;
                }
                _processingARequest = value;
                RaisePropertyChanged(() => ProcessingARequest);
            }
        }

        /// <summary>
        /// Rebuilt through GetInfoFormattedText on every read, and no PropertyChanged event is
        /// raised for it here.
        /// </summary>
        public FormattedText InfoFormattedText => GetInfoFormattedText();

        public IMvxCommand SubmitCommand { get; }

        public IMvxCommand CancelCommand { get; }

        protected ITradeConfirmationV2LocalizedService TradeConfirmationLocalizedService { get; }

        protected TradeOrderV2ConfirmationViewModelBase(ITradeConfirmationV2LocalizedService
            tradeConfirmationLocalizedService)
        {
            TradeConfirmationLocalizedService = tradeConfirmationLocalizedService;
            // Both commands are built in the constructor, so they exist before Prepare runs, and
            // their guards read ProcessingARequest each time CanExecute is queried.
            SubmitCommand = new MvxAsyncCommand(ExecuteSubmitCommand, CanExecuteSubmitCommand);
            CancelCommand = new MvxAsyncCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
        }

        public override void Prepare(TParameter parameter)
        {
            base.Prepare(parameter);

            Direction = parameter.Direction;
            OrderSummaryPO = parameter.OrderSummaryPO;
            TransactionType = parameter.TransactionType;
        }

        protected abstract Task<bool> ExecuteSubmitCommand();

        protected abstract FormattedText GetInfoFormattedText();

        /// <summary>
        /// Virtual so a derived screen can add its own conditions. The base only blocks a second
        /// submit while one is running.
        /// </summary>
        protected virtual bool CanExecuteSubmitCommand()
        {
            return ProcessingARequest == false;
        }

        protected virtual Task ExecuteCancelCommand()
        {
            // A cancel carries no order response, only the Cancel outcome.
            var navigationResult = new TradeOrderV2ConfirmationResult(null, OrderV2ExecutionResult.Cancel);
            return NavigationService.Close<TParameter, ITradeOrderV2ConfirmationResult>(this, navigationResult);
        }

        private bool CanExecuteCancelCommand()
        {
            return ProcessingARequest == false;
        }
    }
}
