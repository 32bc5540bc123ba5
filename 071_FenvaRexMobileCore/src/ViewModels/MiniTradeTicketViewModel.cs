/*
 * Provides a compact trade ticket built on TradeTicketViewModelBase that shows its confirmation
 * inline. On a successful transaction it loads a confirmation view model into a property instead
 * of navigating, and ResetValues clears it again. CloseCommand forwards to whatever
 * PerformInsteadOfCloseCommand is set when it runs. Each NotifyVolatileProperties call recomputes
 * UnableToTrade from the market status and current segment. DecideTicketMode narrows the segments
 * to Trade alone for some users and option markets.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Factories.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.PresentationObjects.Charts;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Trade;
using FenvaRex.Mobile.Core.ViewModels.Trade.Base;
using FenvaRex.Mobile.Core.ViewModels.Trade.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Interfaces.Plugins;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Base;
using FenvaRex.Domain.Pools.Interfaces;
using MvvmCross.Commands;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.FenvaRex.Common.Exceptions;
using SOLRIRO.Markets.Contracts.Services;
using SOLRIRO.Settings.Contracts;
using SOLRIRO.User.Contracts;
using SOLRIRO.TradeTicketV1.Application.Factories.Transactions.Interfaces;
using StatusType = FenvaRex.Domain.Enums.MarketStatusSummary;
using MvvmCross.ViewModels;

namespace FenvaRex.Mobile.Core.ViewModels
{
    public class MiniTradeTicketViewModel : TradeTicketViewModelBase, IMiniTradeTicketViewModel
    {

        #region [ Fields ]

        /// <summary>
        /// Created lazily by CloseCommand and reused afterwards.
        /// </summary>
        private MvxCommand _closeCommand;
        private IMvxCommand _performInsteadOfCloseCommand;
        private IMiniConfirmationViewModel _miniTradeTicketConfirmationViewModel;
        private bool _unableToTrade;

        #endregion

        #region [ CTor ]

        public MiniTradeTicketViewModel(IOpenPositionsPool openPositionsPool, IActiveOrdersPool activeOrdersPool, IChartContainerPOFactory chartContainerPOFactory, IMarketPriceObserver marketPriceObserver, IInterestingItemsPlugin interestingItemsPlugin, IDialogService dialogService, ITransactionTypeFactory transactionTypeFactory, SOLRIRO.Markets.Contracts.Services.IMarketsCacheRefresher marketsCacheRefresher)
            : base(openPositionsPool, activeOrdersPool, chartContainerPOFactory, marketPriceObserver, interestingItemsPlugin, dialogService, transactionTypeFactory, marketsCacheRefresher)
        {
        }

        #endregion

        #region [ Properties ]

        public IMvxCommand PerformInsteadOfCloseCommand
        {
            get => _performInsteadOfCloseCommand;
            set
            {
                if (Equals(_performInsteadOfCloseCommand, value)) return;

                _performInsteadOfCloseCommand = value;
                // The cached CloseCommand instance does not change, but its behaviour depends on
                // this property, so its binding is refreshed too.
                RaisePropertyChanged(() => CloseCommand);
                RaisePropertyChanged(() => PerformInsteadOfCloseCommand);
            }
        }

        public IMiniConfirmationViewModel MiniTradeTicketConfirmationViewModel
        {
            get => _miniTradeTicketConfirmationViewModel;
            set
            {
                if (Equals(_miniTradeTicketConfirmationViewModel, value)) return;

                _miniTradeTicketConfirmationViewModel = value;
                RaisePropertyChanged(() => MiniTradeTicketConfirmationViewModel);
            }
        }

        public bool UnableToTrade
        {
            get => _unableToTrade;
            private set
            {
                if (_unableToTrade == value) return;

                _unableToTrade = value;
                RaisePropertyChanged(() => UnableToTrade);
            }
        }

        /// <summary>
        /// The lambda reads PerformInsteadOfCloseCommand at execution time; when that property is
        /// null, closing does nothing.
        /// </summary>
        public IMvxCommand CloseCommand => _closeCommand ?? (_closeCommand = new MvxCommand(() => PerformInsteadOfCloseCommand?.Execute()));

        /// <summary>
        /// Tells the base not to refresh the chart during Prepare.
        /// </summary>
        protected override bool ShouldRefreshChartOnPrepare => false;

        #endregion

        #region [ Methods ]

        public void CreateConfirmationViewModel<TViewModel, TParam>(ITradeConfirmationPrepareParams<TParam> confirmationPrepareParams) where TViewModel : IMiniConfirmationViewModel where TParam : ITransactionResultBase
        {
            // The request type is TViewModel, which is constrained to IMiniConfirmationViewModel,
            // so the cast below yields the loaded instance.
            var confirmationViewModel = MvxViewModelLoader.LoadViewModel(new MvxViewModelRequest<TViewModel>(), confirmationPrepareParams, null, null);

            MiniTradeTicketConfirmationViewModel = confirmationViewModel as IMiniConfirmationViewModel;
        }

        public override void NotifyVolatileProperties()
        {
            base.NotifyVolatileProperties();

            UpdateUnableToTrade();
        }

        /// <summary>
        /// Replaces navigation with an inline TradeMiniConfirmationViewModel and completes
        /// synchronously.
        /// </summary>
        public override Task NavigateSuccessfulTransaction(TransactionConfirmationPrepareParams<IPosition> parameters)
        {
            CreateConfirmationViewModel<TradeMiniConfirmationViewModel, IPosition>(parameters);

            return Task.CompletedTask;
        }

        /// <summary>
        /// Both child views are reset in sequence, then TryAgainCommand runs, and the inline
        /// confirmation is cleared last.
        /// </summary>
        public async Task ResetValues()
        {
            await TradeViewModel.ResetValues();
            await OrderViewModel.ResetValues();
            TryAgainCommand.Execute();
            MiniTradeTicketConfirmationViewModel = null;
        }

        public override void DecideTicketMode()
        {
            base.DecideTicketMode();

            // Cash equity users, metals users and option markets get a dictionary holding only the
            // Trade segment; otherwise the base choice stands.
            var roles = UserRepository.GetUser().Roles;
            if (roles.IsCashEquityUser || roles.IsMetalsUser || Market.IsOptionMarket())
            {
                TransactionGeneralTypeEnum = new Dictionary<Enum, string>
                                             {
                                                 {TransactionGeneralType.Trade, LocalizationProvider.GetText("TransactionGeneralType_Trade")}
                                             };
            }
        }

        private void UpdateUnableToTrade()
        {
            // Known statuses decide directly: Open and MarketClosed allow trading, while
            // TradingSuspendedShortly, TradingSuspended and Closed_PreCalculated block it. Any
            // other status falls through to the segment check.
            switch (MarketStatus)
            {
                case StatusType.Open:
                    UnableToTrade = false;
                    return;
                case StatusType.TradingSuspendedShortly:
                case StatusType.TradingSuspended:
                    UnableToTrade = true;
                    return;
                case StatusType.MarketClosed:
                    UnableToTrade = false;
                    return;
                case StatusType.Closed_PreCalculated:
                    UnableToTrade = true;
                    return;
            }

            // For an unlisted status, Trade means unable to trade and AddFunds means able; any
            // other segment throws ArgumentOutOfRangeException.
            if (CurrentSegment == TransactionGeneralType.Trade)
                UnableToTrade = true;
            else if (CurrentSegment == TransactionGeneralType.AddFunds)
                UnableToTrade = false;
            else
                throw CiException<ArgumentOutOfRangeException>.WithParameterName(nameof(CurrentSegment));
        }
        #endregion
    }
}
