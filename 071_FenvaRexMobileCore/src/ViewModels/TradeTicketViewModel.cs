/*
 * Supplies a trade ticket's chart data and optionally hosts a knockout sub-view-model on top of
 * the shared ticket base. Each lifecycle call goes to the base first and then to the knockout view
 * model if one is set, while attaching and detaching events turns the chart adapter's observers on
 * and off. Initialization points the adapter at this instance, which answers order and position
 * queries from CurrentInnerViewModel only while a transaction is possible. A callback keeps
 * TradeViewModel and the transaction possibility state in step with the selected knockout level. A
 * deal ticket performance measurement starts in initialization and is ended on resume.
 */
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Interfaces.Plugins;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Mobile.Core.Commands.Trade.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Enums.Trade;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Extensions.NavigationServiceExtensions;
using FenvaRex.Mobile.Core.Factories.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.Interfaces;
using FenvaRex.Mobile.Core.Services.PerformanceKPI.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Trade;
using FenvaRex.Mobile.Core.ViewModels.Trade.Interfaces;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SOLRIRO.Charts.Contracts.Models.Interfaces;
using SOLRIRO.Charts.DataAdapter.Adapters.Interfaces;
using SOLRIRO.Markets.Contracts.Services;
using SOLRIRO.TradeTicketV1.Application.Factories.Transactions.Interfaces;

namespace FenvaRex.Mobile.Core.ViewModels
{
    public class TradeTicketViewModel : TradeTicketViewModelBase, ITradeTicketViewModel, IChartDataSource
    {
        private readonly IPerformanceKPIService _performanceKpiService;
        private readonly IChangeKnockoutMarketCommandBuilder _changeKnockoutMarketCommandBuilder;
        private readonly ICustomSourceChartDataAdapter _chartDataAdapter;
        /// <summary>
        /// Cache for ChangeKnockoutMarketCommand, filled on first read.
        /// </summary>
        private IMvxAsyncCommand _changeKnockoutMarketCommand;
        private IKnockoutTradeTicketViewModel _knockoutTradeTicketViewModel;

        public TradeTicketViewModel(
            IPerformanceKPIService performanceKpiService,
            IChangeKnockoutMarketCommandBuilder changeKnockoutMarketCommandBuilder,
            IOpenPositionsPool openPositionsPool,
            IActiveOrdersPool activeOrdersPool,
            IChartContainerPOFactory chartContainerPOFactory,
            IMarketPriceObserver marketPriceObserver,
            IInterestingItemsPlugin interestingItemsPlugin,
            FenvaRex.Mobile.Core.Services.Interfaces.IDialogService dialogService,
            ICustomSourceChartDataAdapter chartDataAdapter,
            ITransactionTypeFactory transactionTypeFactory,
            IMarketsCacheRefresher marketsCacheRefresher)
            : base(
                openPositionsPool,
                activeOrdersPool,
                chartContainerPOFactory,
                marketPriceObserver,
                interestingItemsPlugin,
                dialogService,
                transactionTypeFactory,
                marketsCacheRefresher)
        {
            _performanceKpiService = performanceKpiService;
            _changeKnockoutMarketCommandBuilder = changeKnockoutMarketCommandBuilder;
            _chartDataAdapter = chartDataAdapter;
        }

        /// <summary>
        /// Built once, bound to this instance as its data context and marked as coming from the UI,
        /// so every later read returns the same command.
        /// </summary>
        public IMvxAsyncCommand ChangeKnockoutMarketCommand => _changeKnockoutMarketCommand ??=
            _changeKnockoutMarketCommandBuilder
                .AttachDataContext(this)
                .AttachActionSource(ActionSource.UI)
                .BuildCommand();

        public IKnockoutTradeTicketViewModel KnockoutTradeTicketViewModel
        {
            get => _knockoutTradeTicketViewModel;
            set
            {
                // Assigning the same instance again raises no change notification.
                if (Equals(_knockoutTradeTicketViewModel, value)) return;
                _knockoutTradeTicketViewModel = value;
                RaisePropertyChanged(() => KnockoutTradeTicketViewModel);
            }
        }

        public override void ViewStart()
        {
            base.ViewStart();
            KnockoutTradeTicketViewModel?.ViewStart();
        }

        public override void ViewResume()
        {
            base.ViewResume();
            // Ends the measurement started in InitializeViewModel; this runs on every resume, not
            // just the first.
            _performanceKpiService.EndMeasureDealTicket();
            KnockoutTradeTicketViewModel?.ViewResume();
        }

        public override void ViewPause()
        {
            base.ViewPause();
            KnockoutTradeTicketViewModel?.ViewPause();
        }

        public override void ViewEnd()
        {
            base.ViewEnd();
            KnockoutTradeTicketViewModel?.ViewEnd();
        }

        public override void OnAttachEvents()
        {
            base.OnAttachEvents();
            // The chart adapter's observers stay attached only between this call and
            // OnDetachEvents.
            _chartDataAdapter.AttachObservers();
        }

        public override void OnDetachEvents()
        {
            base.OnDetachEvents();
            _chartDataAdapter.DetachObservers();
        }

        /// <summary>
        /// After a successful transaction, opens the confirmation screen with the given parameters,
        /// tagged as a navigation-option invocation.
        /// </summary>
        public override async Task NavigateSuccessfulTransaction(TransactionConfirmationPrepareParams<IPosition> parameters) =>
            await NavigationService.Navigate<TradeConfirmationViewModel, ITradeConfirmationPrepareParams<IPosition>>(
                parameters, invocationOrigin: Core.ExecutionContextInfrastructure.Enums.InvocationOrigin.NavigationOption);

        public override void DecideTicketMode()
        {
            base.DecideTicketMode();

            // Runs after the base has chosen its modes and then narrows the transaction general
            // types.
            var user = UserRepository.GetUser();
            var roles = user.Roles;
            // Knockout markets and metals users are offered only Trade, with its label taken from
            // localization.
            if (Market.IsKnockout || roles.IsMetalsUser)
            {
                TransactionGeneralTypeEnum = new Dictionary<Enum, string>
                {
                    {TransactionGeneralType.Trade, LocalizationProvider.GetText("TransactionGeneralType_Trade") }
                };
            }
            // This check runs second, so an option market ends up with an empty dictionary even
            // when the previous branch matched; the chart hook is hidden as well.
            if (Market.IsOptionMarket())
            {
                TransactionGeneralTypeEnum = new Dictionary<Enum, string>();
                ChartHookVisible = false;
            }
        }

        public void RefreshPropertiesDependentOnSelectedKnockoutLevel()
        {
            // Dereferences KnockoutTradeTicketViewModel, so it is only called when one is set; the
            // level is copied before the state is recomputed so the recomputation sees it.
            TradeViewModel.SelectedKnockoutLevel = KnockoutTradeTicketViewModel.SelectedKnockoutLevel;
            TransactionPossibilityState = GetCurrentTransactionPossibilityState();
        }

        public override void NotifyVolatileProperties()
        {
            base.NotifyVolatileProperties();
            // Every volatile property refresh also schedules a chart update.
            _chartDataAdapter.ScheduleChartUpdate();
        }

        /// <summary>
        /// When no transaction is possible, the chart gets the shared empty list instead of the
        /// inner view model's orders; otherwise CurrentInnerViewModel is cast to IChartDataSource.
        /// </summary>
        public IList<IChartOrder> GetChartOrders() =>
            (TransactionPossibilityState == TransactionPossibilityState.PossibleToProcessTransaction)
                ? ((IChartDataSource)CurrentInnerViewModel).GetChartOrders()
                : SOLRIRO.Charts.Contracts.Models.ChartData.EmptyOrders;

        /// <summary>
        /// Unlike orders and positions, precision is taken from the inner view model whatever the
        /// transaction state.
        /// </summary>
        public int GetMarketPrecision() => ((IChartDataSource)CurrentInnerViewModel).GetMarketPrecision();

        /// <summary>
        /// Same rule as GetChartOrders: positions, with profit and loss from pnlProvider, only
        /// while a transaction is possible, else the shared empty list.
        /// </summary>
        public IList<IChartPosition> GetChartPositions(Func<SOLRIRO.Shared.Abstractions.Values.PositionId, FenvaRex.Domain.Models.Money?> pnlProvider) =>
            (TransactionPossibilityState == TransactionPossibilityState.PossibleToProcessTransaction)
                ? ((IChartDataSource)CurrentInnerViewModel).GetChartPositions(pnlProvider)
                : SOLRIRO.Charts.Contracts.Models.ChartData.EmptyPositions;

        protected override async Task InitializeViewModel()
        {
            // Started before base initialization so the measurement includes it.
            _performanceKpiService.StartMeasureDealTicket();
            await base.InitializeViewModel();
            // From here on the adapter reads orders, positions and precision from this instance.
            _chartDataAdapter.SetSource(this);
            if (KnockoutTradeTicketViewModel != null)
            {
                // Syncs once now, then again on each level change through the callback.
                RefreshPropertiesDependentOnSelectedKnockoutLevel();
                KnockoutTradeTicketViewModel.OnSelectedKnockoutLevelChanged = RefreshPropertiesDependentOnSelectedKnockoutLevel;
            }
        }

        protected override TransactionPossibilityState GetCurrentTransactionPossibilityState()
        {
            // A knockout restriction blocks the transaction before any other check; the out value
            // is discarded.
            if (IsKoRestrictionApplied(out _))
                return TransactionPossibilityState.ImpossibleToProcessTransaction;

            if (KnockoutTradeTicketViewModel == null)
                return base.GetCurrentTransactionPossibilityState();

            var knockoutLevel = KnockoutTradeTicketViewModel.SelectedKnockoutLevel;
            // With a knockout view model present, a missing or invalid level blocks the
            // transaction; otherwise the base decides.
            if (knockoutLevel == null || !knockoutLevel.IsValid)
                return TransactionPossibilityState.ImpossibleToProcessTransaction;

            return base.GetCurrentTransactionPossibilityState();
        }

        /// <summary>
        /// Adds the two knockout selection objects after the base ones; with no knockout view model
        /// both appended items are null.
        /// </summary>
        protected override IEnumerable<SOLRIRO.Markets.Contracts.PresentationObjects.MarketDirectionSelectionPO> GetMarketDirectionSelectionPOs() =>
            base.GetMarketDirectionSelectionPOs()
                .Append(KnockoutTradeTicketViewModel?.KnockoutUpDownMarketSelectionPO)
                .Append(KnockoutTradeTicketViewModel?.KnockoutOpenClosePriceSelectionPO);
    }
}
