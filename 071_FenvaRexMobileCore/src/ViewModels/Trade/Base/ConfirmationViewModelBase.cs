/*
 * A base view model for a trade confirmation screen that shows a transaction result with live
 * prices and editable take-profit and stop-loss options. Prepare copies the result from the
 * navigation parameter. InitializeViewModel loads the market presentation object and has
 * subclasses build the confirmation items. OnAttachEvents and OnDetachEvents wire and unwire the
 * price stream and option change notifications. Services arrive through the Inject methods rather
 * than the constructor, so they must be set before InitializeViewModel, Refresh or a chart close
 * use them. Each price tick is pushed to the market, the summary and both options.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.Commands.TradeConfirmation.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Constants;
using FenvaRex.Mobile.Core.ViewModels.Charts;
using FenvaRex.Mobile.Core.ViewModels.Trade.Interfaces;
using FenvaRex.Mobile.Core.Enums.Chart;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using FenvaRex.Mobile.Core.Factories.Options.Interfaces;
using FenvaRex.Mobile.Core.Factories.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.Interfaces;
using FenvaRex.Mobile.Core.Messenger.Observers.Base;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Base;
using FenvaRex.Mobile.Core.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Portfolio.Interfaces;
using FenvaRex.Mobile.Core.Services.PerformanceKPI.Interfaces;
using MvvmCross.Base;
using MvvmCross.Commands;
using P = FenvaRex.Mobile.Core.NavigationParams;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models.Interfaces.Base;
using FenvaRex.Domain.Values;
using SOLRIRO.Markets.Contracts.Factories;
using SOLRIRO.Markets.Contracts.PresentationObjects;
using SOLRIRO.Markets.Contracts.Services;
using SOLRIRO.TradeTicketV1.Application.Factories.PresentationObjects.Interfaces;

namespace FenvaRex.Mobile.Core.ViewModels.Trade.Base
{
    /// <summary>
    /// TResult is the concrete result type that subclasses read through TransactionResultCasted.
    /// TResultPO is the subscriber type held by the details info object, which is subscribed and
    /// unsubscribed along with the other event wiring.
    /// </summary>
    public abstract class ConfirmationViewModelBase<TResult, TResultPO> : ChartContainerViewModelBase<ITradeConfirmationPrepareParams<TResult>>, IConfirmationViewModelBase,
        IInjector<IStopLossTransactionOptionFactory>,
        IInjector<ITakeProfitTransactionOptionFactory>,
        IInjector<IMvxMainThreadAsyncDispatcher>,
        IInjector<IMarketPOFactory>,
        IInjector<ICloseImmediatelyCommandBuilder>,
        IInjector<ITransactionSummaryPOTradeTicketV1Factory>,
        IInjector<IPerformanceKPIService>,
        IInjector<IViewTransactionResultsCommandBuilder>
        where TResult : ITransactionResultBase
        where TResultPO : ISubscriber
    {
        /// <summary>
        /// Supplied by the constructor and used only in OnAttachEvents, which asks it for a price
        /// stream keyed by the loaded market's id.
        /// </summary>
        private readonly IMarketPriceObserver _marketPriceObserver;


        private IMvxMainThreadAsyncDispatcher _asyncDispatcher;
    private IMarketPOFactory _marketPOFactory;
    /// <summary>
    /// Built by the ViewTransactionResultsCommandBuilder Inject method. This field, not the public
    /// ViewTransactionResultsCommand property, is what CloseChartTrade runs after a chart close
    /// succeeds.
    /// </summary>
    private IMvxAsyncCommand _viewTransactionResultsCommand;
    /// <summary>
    /// Holds the price subscription from the latest OnAttachEvents call; OnDetachEvents disposes it
    /// so ticks stop reaching the options.
    /// </summary>
    private IDisposable _marketPriceSubscription;
    private Direction __direction;
    private IMvxCommand __doneCommand;
    private IMvxCommand __closeImmediatelyCommand;
    private IMvxCommand __viewTransactionResultsCommand;
    private ITradeOrderSummaryPO __transactionSummaryPO;
    private bool __isSetTpSlTextVisible;
    private bool __isValid;
    private int __orderId;
    private decimal?   __quantity;
    private bool __isAdvancedTicket;
    private IMarketPO __marketPO;
    private ITakeProfitSelectableTransactionOption __takeProfitOption;
    private IStopLossSelectableTransactionOption __stopLossOption;
    private IStopLossSelectableTransactionOption __removeStopLossOption;
    private ITransactionResultBase __transactionResult;
    private TransactionResultDetailsInfoPOBase<TResultPO> __transactionDetailsInfoPO;

    private IStopLossTransactionOptionFactory __stopLossTransactionOptionFactory;
    private ITakeProfitTransactionOptionFactory __takeProfitTransactionOptionFactory;
    private ITransactionSummaryPOTradeTicketV1Factory __transactionSummaryPOFactory;
    private IPerformanceKPIService __performanceKPIService;

        public abstract P.Enums.PortfolioScreen ResultsScreen { get; }

        /// <summary>
        /// Subclasses decide this; OnOptionChanged raises a change for it whenever a limit option
        /// changes so bound buttons re-evaluate.
        /// </summary>
        public abstract bool CanExecuteUpdate { get; }
    
        /// <summary>
        /// Refresh clears this list before the subclass hooks run again, so items are rebuilt from
        /// scratch rather than appended.
        /// </summary>
        public ICiObservableCollection<IPOBase> TransactionConfirmationItems { get; } = new CiObservableCollection<IPOBase>();
        
        /// <summary>
        /// Runs immediately before AddTradeConfirmationItems, both in InitializeViewModel and in
        /// Refresh.
        /// </summary>
        protected abstract void PrepareBeforeAddingConfirmationItems();

        protected ConfirmationViewModelBase(
            IChartContainerPOFactory chartContainerPOFactory, 
            IMarketPriceObserver marketPriceObserver) : base(chartContainerPOFactory)
        {
            _marketPriceObserver = marketPriceObserver;
            
            // Routes trade-close requests raised from the chart container to CloseChartTrade.
            // ChartContainerPO is used here, so the base constructor must already have created it.
            ChartContainerPO.SetCloseTradeAction(CloseChartTrade);
        }

        /// <summary>
        /// Hides the chart hook for option markets. It reads MarketPO.Market, so it needs MarketPO
        /// to be loaded; the MarketPO setter raises a change for this property so bindings re-read
        /// it after loading.
        /// </summary>
        public override bool ChartHookVisible =>
            base.ChartHookVisible && !MarketPO.Market.IsOptionMarket();

        protected abstract void AddTradeConfirmationItems();

        public Direction Direction
        {
            get => __direction;
            set
            {
                // Every setter in this class follows this pattern: it returns early on an equal
                // value, so PropertyChanged fires only on a real change.
                if (__direction == value)
                {
                    return;
                }

                __direction = value;
                RaisePropertyChanged(() => Direction);
            }
        }

        public IMvxCommand DoneCommand
        {
            get => __doneCommand;
            protected set
            {
                if (Equals(__doneCommand, value))
                {
                    return;
                }

                __doneCommand = value;
                RaisePropertyChanged(() => DoneCommand);
            }
        }

        public IMvxCommand CloseImmediatelyCommand
        {
            get => __closeImmediatelyCommand;
            private set
            {
                if (Equals(__closeImmediatelyCommand, value))
                {
                    return;
                }

                __closeImmediatelyCommand = value;
                RaisePropertyChanged(() => CloseImmediatelyCommand);
            }
        }

        /// <summary>
        /// Attaches this view model as the builder's data context before building, so the resulting
        /// command acts on this confirmation.
        /// </summary>
        public void Inject(ICloseImmediatelyCommandBuilder service) =>
            CloseImmediatelyCommand =
                service
                    .AttachDataContext(this)
                    .BuildCommand();

        public IMvxCommand ViewTransactionResultsCommand
        {
            get => __viewTransactionResultsCommand;
            protected set
            {
                if (Equals(__viewTransactionResultsCommand, value))
                {
                    return;
                }

                __viewTransactionResultsCommand = value;
                RaisePropertyChanged(() => ViewTransactionResultsCommand);
            }
        }

        /// <summary>
        /// Reads the market from the navigation parameter rather than MarketPO, so it works right
        /// after Prepare. It is false for DMA markets and option markets.
        /// </summary>
        public bool ShowTakeProfitStopLossOption => !NavigationParameter.Market.IsDMA &&
                                                    !NavigationParameter.Market.IsOptionMarket();

        public ITradeOrderSummaryPO TransactionSummaryPO
        {
            get => __transactionSummaryPO;
            protected set
            {
                if (Equals(__transactionSummaryPO, value))
                {
                    return;
                }

                __transactionSummaryPO = value;
                RaisePropertyChanged(() => TransactionSummaryPO);
            }
        }

        public bool IsSetTpSlTextVisible
        {
            get => __isSetTpSlTextVisible;
            protected set
            {
                if (__isSetTpSlTextVisible == value)
                {
                    return;
                }

                __isSetTpSlTextVisible = value;
                RaisePropertyChanged(() => IsSetTpSlTextVisible);
            }
        }

        /// <summary>
        /// Computed on every read with no backing field. Refresh and OnOptionChanged raise its
        /// change notice by name.
        /// </summary>
        public bool IsDirty => CheckIsDirty();

        public bool IsValid
        {
            get => __isValid;
            set
            {
                if (__isValid == value)
                {
                    return;
                }

                __isValid = value;
                RaisePropertyChanged(() => IsValid);
            }
        }

        /// <summary>
        ///     The order Id from the backend create order.
        /// </summary>
        public int OrderId
        {
            get => __orderId;
            private set
            {
                if (__orderId == value)
                {
                    return;
                }

                __orderId = value;
                RaisePropertyChanged(() => OrderId);
            }
        }

        /// <summary>
        ///     The order quantity from the backend order confirmation.
        /// </summary>
        public virtual decimal? Quantity
        {
            get => __quantity;
            private set
            {
                if (__quantity == value)
                {
                    return;
                }

                __quantity = value;
                RaisePropertyChanged(() => Quantity);
            }
        }

        public bool IsAdvancedTicket
        {
            get => __isAdvancedTicket;
            set
            {
                if (__isAdvancedTicket == value)
                {
                    return;
                }

                __isAdvancedTicket = value;
                RaisePropertyChanged(() => IsAdvancedTicket);
            }
        }

        public IMarketPO MarketPO
        {
            get => __marketPO;
            private set
            {
                if (Equals(__marketPO, value))
                {
                    return;
                }

                __marketPO = value;
                // ChartHookVisible depends on MarketPO, so its change is announced alongside
                // MarketPO's own.
                RaisePropertyChanged(() => ChartHookVisible);
                RaisePropertyChanged(() => MarketPO);
            }
        }

        public ITakeProfitSelectableTransactionOption TakeProfitOption
        {
            get => __takeProfitOption;
            protected set
            {
                if (Equals(__takeProfitOption, value))
                {
                    return;
                }

                __takeProfitOption = value;
                RaisePropertyChanged(() => TakeProfitOption);
            }
        }

        public IStopLossSelectableTransactionOption StopLossOption
        {
            get => __stopLossOption;
            protected set
            {
                if (Equals(__stopLossOption, value))
                {
                    return;
                }

                __stopLossOption = value;
                RaisePropertyChanged(() => StopLossOption);
            }
        }

        public IStopLossSelectableTransactionOption RemoveStopLossOption
        {
            get => __removeStopLossOption;
            protected set
            {
                if (Equals(__removeStopLossOption, value))
                {
                    return;
                }

                __removeStopLossOption = value;
                RaisePropertyChanged(() => RemoveStopLossOption);
            }
        }

        public ITransactionResultBase TransactionResult
        {
            get => __transactionResult;
            set
            {
                if (Equals(__transactionResult, value))
                {
                    return;
                }

                __transactionResult = value;
                // The typed view is derived from this value, so its change is announced too.
                RaisePropertyChanged(() => TransactionResultCasted);
                RaisePropertyChanged(() => TransactionResult);
            }
        }

        /// <summary>
        /// An explicit cast that throws InvalidCastException if a result of another
        /// ITransactionResultBase type was assigned through the public setter.
        /// </summary>
        protected TResult TransactionResultCasted => (TResult)TransactionResult;

        protected TransactionResultDetailsInfoPOBase<TResultPO> TransactionDetailsInfoPO
        {
            get => __transactionDetailsInfoPO;
            set
            {
                if (Equals(__transactionDetailsInfoPO, value))
                {
                    return;
                }

                __transactionDetailsInfoPO = value;
                RaisePropertyChanged(() => TransactionDetailsInfoPO);
            }
        }

        /// <summary>
        /// Set only through Inject and exposed so subclasses can create stop-loss options.
        /// </summary>
        protected IStopLossTransactionOptionFactory StopLossTransactionOptionFactory
        {
            get => __stopLossTransactionOptionFactory;
            private set
            {
                if (Equals(__stopLossTransactionOptionFactory, value))
                {
                    return;
                }

                __stopLossTransactionOptionFactory = value;
                RaisePropertyChanged(() => StopLossTransactionOptionFactory);
            }
        }

        /// <summary>
        /// Set only through Inject and exposed so subclasses can create take-profit options.
        /// </summary>
        protected ITakeProfitTransactionOptionFactory TakeProfitTransactionOptionFactory
        {
            get => __takeProfitTransactionOptionFactory;
            private set
            {
                if (Equals(__takeProfitTransactionOptionFactory, value))
                {
                    return;
                }

                __takeProfitTransactionOptionFactory = value;
                RaisePropertyChanged(() => TakeProfitTransactionOptionFactory);
            }
        }

        /// <summary>
        /// Set only through Inject and exposed so subclasses can build the transaction summary.
        /// </summary>
        protected ITransactionSummaryPOTradeTicketV1Factory TransactionSummaryPOFactory
        {
            get => __transactionSummaryPOFactory;
            private set
            {
                if (Equals(__transactionSummaryPOFactory, value))
                {
                    return;
                }

                __transactionSummaryPOFactory = value;
                RaisePropertyChanged(() => TransactionSummaryPOFactory);
            }
        }
        
        /// <summary>
        /// Set only through Inject and exposed for subclasses.
        /// </summary>
        protected IPerformanceKPIService PerformanceKPIService
        {
            get => __performanceKPIService;
            private set
            {
                if (Equals(__performanceKPIService, value))
                {
                    return;
                }

                __performanceKPIService = value;
                RaisePropertyChanged(() => PerformanceKPIService);
            }
        }

        /// <summary>
        /// Everything runs on the main thread because it touches a bound collection. Detaching
        /// first removes handlers from the current option instances before the subclass hooks may
        /// replace them. Re-attaching afterwards then wires the new ones exactly once, and IsDirty
        /// is re-announced because the options behind it may have changed.
        /// </summary>
        public virtual async Task Refresh()
        {
            await _asyncDispatcher.ExecuteOnMainThreadAsync(() =>
            {
                OnDetachEvents();
                TransactionConfirmationItems.Clear();
                PrepareBeforeAddingConfirmationItems();
                AddTradeConfirmationItems();
                OnAttachEvents();
                RaisePropertyChanged(nameof(IsDirty));
            });
        }

        /// <summary>
        /// The base wiring comes first. The price stream is only subscribed when MarketPO is
        /// loaded, which means OnMarketPriceChanged can rely on MarketPO being present.
        /// </summary>
        public override void OnAttachEvents()
        {
            base.OnAttachEvents();

            TransactionDetailsInfoPO?.Subscribe();

            if (MarketPO != null)
            {
                _marketPriceSubscription = _marketPriceObserver.GetMarketPriceObservable(MarketPO.Market.Id)
                    .Subscribe(OnMarketPriceChanged);
            }

            if (StopLossOption != null)
            {
                // Any property change on the option reaches OnTransactionOptionChanged. Subscribe
                // also lets the option start its own updates.
                StopLossOption.PropertyChanged += TransactionOptionChanged;
                StopLossOption.Subscribe();
            }

            if (TakeProfitOption != null)
            {
                TakeProfitOption.PropertyChanged += TransactionOptionChanged;
                TakeProfitOption.Subscribe();
            }
        }

        /// <summary>
        /// Reverses OnAttachEvents and calls the base last. It detaches from whatever option
        /// instances are current at the time of the call.
        /// </summary>
        public override void OnDetachEvents()
        {
            TransactionDetailsInfoPO?.Unsubscribe();
            _marketPriceSubscription?.Dispose();

            if (StopLossOption != null)
            {
                StopLossOption.PropertyChanged -= TransactionOptionChanged;
                StopLossOption.Unsubscribe();
            }

            if (TakeProfitOption != null)
            {
                TakeProfitOption.PropertyChanged -= TransactionOptionChanged;
                TakeProfitOption.Unsubscribe();
            }

            base.OnDetachEvents();
        }

        /// <summary>
        /// The close is fire-and-forget. The continuation runs only if the close task ran to
        /// completion, so faulted or cancelled closes do nothing, and a completed close that
        /// returns false also skips the results screen.
        /// </summary>
        private void CloseChartTrade(int transactionId)
        {
            MarketChartViewModel
                .CloseTransaction(transactionId, CloseChartOrderSource.Trade)
                .ContinueWith(async antecedent =>
                {
                    if (antecedent.Result)
                    {
                        await _viewTransactionResultsCommand.ExecuteAsync();
                    }
                }, TaskContinuationOptions.OnlyOnRanToCompletion)
                .FireAndForget();
        }

        /// <summary>
        /// Updates the market model first, then the summary and both options. Options that are
        /// still null are skipped.
        /// </summary>
        private void OnMarketPriceChanged(MarketPrice marketPrice)
        {
            MarketPO.Market.UpdateMarketPrice(marketPrice);
            TransactionSummaryPO?.UpdateMarketPrice(marketPrice);
            StopLossOption?.UpdateMarketPrice(marketPrice);
            TakeProfitOption?.UpdateMarketPrice(marketPrice);
        }

        /// <summary>
        /// IsAdvancedTicket is always taken from the parameter. When there is no transaction
        /// result, the method returns early and OrderId, Direction and Quantity keep their previous
        /// values.
        /// </summary>
        public override void Prepare(ITradeConfirmationPrepareParams<TResult> parameter)
        {
            base.Prepare(parameter);

            IsAdvancedTicket = parameter.FromAdvancedTicked;

            if (parameter.TransactionResult is null)
            {
                return;
            }

            TransactionResult = parameter.TransactionResult;
            // An explicit narrowing to int for the bound OrderId property.
            OrderId = (int)parameter.TransactionResult.OrderId;
            Direction = parameter.TransactionResult.Direction;
            Quantity = parameter.TransactionResult.Quantity.Value;
        }

        /// <summary>
        /// Stores the stop-loss option factory for subclasses to use.
        /// </summary>
        public void Inject(IStopLossTransactionOptionFactory service)
        {
            StopLossTransactionOptionFactory = service;
        }

        /// <summary>
        /// Stores the take-profit option factory for subclasses to use.
        /// </summary>
        public void Inject(ITakeProfitTransactionOptionFactory service)
        {
            TakeProfitTransactionOptionFactory = service;
        }

        /// <summary>
        /// Refresh depends on this dispatcher, so it must be injected before Refresh is called.
        /// </summary>
        public void Inject(IMvxMainThreadAsyncDispatcher service)
        {
            _asyncDispatcher = service;
        }

        /// <summary>
        /// InitializeViewModel depends on this factory to load MarketPO.
        /// </summary>
        public void Inject(IMarketPOFactory service)
        {
            _marketPOFactory = service;
        }

        /// <summary>
        /// Stores the summary factory for subclasses to use.
        /// </summary>
        public void Inject(ITransactionSummaryPOTradeTicketV1Factory service)
        {
            TransactionSummaryPOFactory = service;
        }

        /// <summary>
        /// Stores the performance KPI service for subclasses to use.
        /// </summary>
        public void Inject(IPerformanceKPIService service)
        {
            PerformanceKPIService = service;
        }

        /// <summary>
        /// Same data-context attachment as the close-immediately builder. The result goes to the
        /// private field used by CloseChartTrade.
        /// </summary>
        public void Inject(IViewTransactionResultsCommandBuilder service) =>
            _viewTransactionResultsCommand =
                service
                    .AttachDataContext(this)
                    .BuildCommand();

        /// <summary>
        /// MarketPO is awaited before the subclass hooks run, so those hooks and ChartHookVisible
        /// can read it. Unlike Refresh, this path does not clear the list or re-attach events
        /// itself.
        /// </summary>
        protected override async Task InitializeViewModel()
        {
            await base.InitializeViewModel();

            MarketPO = await _marketPOFactory.Create(NavigationParameter.Market.Id);

            PrepareBeforeAddingConfirmationItems();
            AddTradeConfirmationItems();

            // show the TP/SL prices on the chart for Positions
            MarketChartViewModel.ShouldShowTakeProfitAndStopLossForPositions = true;
        }

        /// <summary>
        /// Passes the base observers through unchanged. Subclasses can override this and yield more
        /// after calling it.
        /// </summary>
        protected override IEnumerable<IMessageObserver> GetObservers()
        {
            foreach (var baseObserver in base.GetObservers())
            {
                yield return baseObserver;
            }
        }

        /// <summary>
        /// Ignores senders that are not selectable limit options. Only a change to Selected
        /// recomputes the TP/SL hint, while any change re-announces CanExecuteUpdate and IsDirty.
        /// The CanExecuteUpdate notice is fire-and-forget, so the handler does not wait for it.
        /// </summary>
        protected virtual void OnOptionChanged(object sender, EventArguments.OptionChangedEventArgs e)
        {
            if (!(sender is ISelectableTransactionLimitOption))
            {
                return;
            }

            if (e.OptionName == nameof(ISelectableTransactionLimitOption.Selected))
            {
                SetTpSlTextVisibility();
            }

            RaisePropertyChanged(nameof(CanExecuteUpdate)).FireAndForget();
            RaisePropertyChanged(nameof(IsDirty));
        }

        /// <summary>
        /// The hint shows only when both options exist, neither is selected and the market supports
        /// TP/SL. For example, a take-profit present and unselected with no stop-loss yields false.
        /// </summary>
        protected void SetTpSlTextVisibility()
        {
            IsSetTpSlTextVisible = TakeProfitOption != null &&
                                   !TakeProfitOption.Selected &&
                                   StopLossOption != null &&
                                   !StopLossOption.Selected &&
                                   ShowTakeProfitStopLossOption;
        }

        /// <summary>
        /// A missing option counts as clean. For example, stop-loss null and take-profit dirty
        /// gives false || true, which is true.
        /// </summary>
        protected virtual bool CheckIsDirty()
        {
            return (StopLossOption?.IsDirty ?? false) || (TakeProfitOption?.IsDirty ?? false);
        }

        /// <summary>
        /// An empty hook that subclasses override. It runs on any PropertyChanged from either
        /// option while events are attached.
        /// </summary>
        protected virtual void OnTransactionOptionChanged()
        {
        }
        
        /// <summary>
        /// Adapts the PropertyChanged signature to the parameterless hook and discards the sender
        /// and the property name.
        /// </summary>
        private void TransactionOptionChanged(object sender, PropertyChangedEventArgs e)
        {
            OnTransactionOptionChanged();
        }
    }
}
