/*
 * Drives a knockout trade ticket screen. Prepare takes the market and the change-market command
 * from the navigation parameter. Attaching events starts the min-distance pool for that market,
 * and each pool refresh rebuilds the knockout levels list. InitializeViewModel does four things in
 * order: it runs the direction initialize action once, builds the level list, marks levels as
 * initialized and selects the first level. It then starts the paired-market load, but only when an
 * internet connection exists. Connectivity changes toggle whether the up/down selection is
 * read-only and retry that load. Choosing a level pushes its formatted value into the open/close
 * price selection, or clears that value and shows an error once levels are initialized.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Actions.Knockouts.Interfaces;
using FenvaRex.Mobile.Core.Actions.Trade.Interfaces;
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.Commands.Trade.Interfaces;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using FenvaRex.Mobile.Core.Interfaces;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Knockouts.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using MvvmCross.Commands;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.FenvaRex.Common.Enums;
using SOLRIRO.FenvaRex.Common.Events;
using SOLRIRO.Markets.Contracts.Extensions;
using SOLRIRO.Markets.Contracts.Factories;
using SOLRIRO.Markets.Contracts.PresentationObjects;
using SOLRIRO.Markets.Contracts.Pools;

namespace FenvaRex.Mobile.Core.ViewModels
{
    public class KnockoutTradeTicketViewModel : ViewModelBase<IKnockoutTradeTicketViewModelParams>, IKnockoutTradeTicketViewModel
    {
        private readonly IKnockoutMinDistancePool _knockoutMinDistancePool;
        private readonly IInitializeKnockoutTradeTicketViewModelAction _initializeKnockoutTradeTicketViewModelAction;
        private readonly IInitializeKnockoutLevelsListAction _initializeKnockoutLevelsListAction;
        private readonly ILoadPairedMarketAction _loadPairedMarketAction;
        private readonly IConnectivityWatcher _connectivityWatcher;
        private readonly IFormattedTextFactory _formattedTextFactory;

        private IKnockoutLevelPO _selectedKnockoutLevel;
        /// <summary>
        /// Guards the initialize action so repeated InitializeViewModel calls run it only the first
        /// time.
        /// </summary>
        private bool _knockoutMarketDirectionLoaded;
        /// <summary>
        /// Set as soon as the load is started, not when it finishes, so a load that later fails is
        /// not started again by LoadPairedMarket.
        /// </summary>
        private bool _pairedMarketLoaded;

        private bool _isKnockoutLevelInitialized;
        private IMarket _market;
        private IMarket _pairedMarket;
        private ICiObservableCollection<IKnockoutLevelPO> _knockoutLevels;
        private IMvxAsyncCommand _changeKnockoutMarketCommand;
        private Action _onSelectedKnockoutLevelChanged;
        private string _selectedKnockoutLevelError;
        private KnockoutUpDownMarketSelectionPO _knockoutUpDownMarketSelectionPO;
        private KnockoutOpenClosePriceSelectionPO _knockoutOpenClosePriceSelectionPO;
        /// <summary>
        /// Assigned a new instance in the constructor, so it is non-null from construction onward.
        /// </summary>
        private TaskCompletionSource<bool> _pairedMarketLoadTaskCompletionSource;

        public KnockoutTradeTicketViewModel(IInitializeKnockoutTradeTicketViewModelAction initializeKnockoutTradeTicketViewModelAction,
                                            ISelectKnockoutLevelCommandBuilder selectKnockoutLevelCommandBuilder,
                                            IInitializeKnockoutLevelsListAction initializeKnockoutLevelsListAction,
                                            IKnockoutMinDistancePool knockoutMinDistancePool,
                                            ILoadPairedMarketAction loadPairedMarketAction,
                                            IConnectivityWatcher connectivityWatcher,
                                            IFormattedTextFactory formattedTextFactory)
        {
            _knockoutMinDistancePool = knockoutMinDistancePool;
            // Each action is bound to this view model through AttachDataContext and the returned
            // instance is kept.
            _initializeKnockoutTradeTicketViewModelAction = initializeKnockoutTradeTicketViewModelAction.AttachDataContext(this);

            // Selections executed through this command are tagged with ActionSource.User.
            SelectKnockoutLevelCommand = selectKnockoutLevelCommandBuilder
                                         .AttachDataContext(this)
                                         .AttachActionSource(ActionSource.User)
                                         .BuildCommand();

            _initializeKnockoutLevelsListAction = initializeKnockoutLevelsListAction.AttachDataContext(this);

            _loadPairedMarketAction = loadPairedMarketAction.AttachDataContext(this);
            _connectivityWatcher = connectivityWatcher;
            _formattedTextFactory = formattedTextFactory;

            PairedMarketLoadTaskCompletionSource = new TaskCompletionSource<bool>();
        }

        public bool IsKnockoutLevelInitialized
        {
            get => _isKnockoutLevelInitialized;
            set
            {
                // Skipping equal values avoids raising a change notification when nothing changed.
                if (_isKnockoutLevelInitialized == value) return;

                _isKnockoutLevelInitialized = value;
                RaisePropertyChanged(() => IsKnockoutLevelInitialized);
            }
        }

        public IMarket Market
        {
            get => _market;
            set
            {
                if (Equals(_market, value)) return;

                _market = value;
                // KnockoutLevelMaxDecimalPlaces is computed from Market, so its binding is
                // refreshed whenever the market changes.
                RaisePropertyChanged(() => KnockoutLevelMaxDecimalPlaces);
                RaisePropertyChanged(() => Market);
            }
        }

        public IMarket PairedMarket
        {
            get => _pairedMarket;
            set
            {
                if (Equals(_pairedMarket, value)) return;

                _pairedMarket = value;
                RaisePropertyChanged(() => PairedMarket);
            }
        }

        public ICiObservableCollection<IKnockoutLevelPO> KnockoutLevels
        {
            get => _knockoutLevels;
            set
            {
                if (Equals(_knockoutLevels, value)) return;

                _knockoutLevels = value;
                RaisePropertyChanged(() => KnockoutLevels);
            }
        }

        public IMvxAsyncCommand ChangeKnockoutMarketCommand
        {
            get => _changeKnockoutMarketCommand;
            private set
            {
                if (Equals(_changeKnockoutMarketCommand, value)) return;

                _changeKnockoutMarketCommand = value;
                RaisePropertyChanged(() => ChangeKnockoutMarketCommand);
            }
        }

        public IKnockoutLevelPO SelectedKnockoutLevel
        {
            get => _selectedKnockoutLevel;
            set
            {
                // There is no equality check here, so reassigning the same level still re-runs
                // validation, the price update and the callback. ViewResume's reselection
                // therefore refreshes even when the first level did not change.
                _selectedKnockoutLevel = value;
                RaisePropertyChanged(() => SelectedKnockoutLevel);

                // A valid level clears any error and hands its formatted value to the open/close
                // price selection. KnockoutOpenClosePriceSelectionPO must already be non-null
                // whenever this setter runs.
                if (value is not null && value.IsValid)
                {
                    SelectedKnockoutLevelError = string.Empty;
                    KnockoutOpenClosePriceSelectionPO.SelectedKnockoutLevel = value.FormattedValue.Value;
                }
                else
                {
                    // The error is suppressed until levels are initialized, so a null or invalid
                    // selection made before the list is built shows no message.
                    if (IsKnockoutLevelInitialized) SelectedKnockoutLevelError = LocalizationProvider["SelectedKnockoutLevelInvalid"];

                    KnockoutOpenClosePriceSelectionPO.SelectedKnockoutLevel = null;
                }

                // The callback runs last, after the error text and price selection already reflect
                // the new level.
                OnSelectedKnockoutLevelChanged?.Invoke();
            }
        }

        public Action OnSelectedKnockoutLevelChanged
        {
            get => _onSelectedKnockoutLevelChanged;
            set
            {
                if (Equals(_onSelectedKnockoutLevelChanged, value)) return;

                _onSelectedKnockoutLevelChanged = value;
                RaisePropertyChanged(() => OnSelectedKnockoutLevelChanged);
            }
        }

        public string SelectedKnockoutLevelError
        {
            get => _selectedKnockoutLevelError;
            set
            {
                // Ordinal comparison, so a change in letter case alone counts as a different
                // message and is raised.
                if (string.Equals(_selectedKnockoutLevelError, value, StringComparison.Ordinal)) return;

                _selectedKnockoutLevelError = value;
                RaisePropertyChanged(() => SelectedKnockoutLevelError);
            }
        }

        /// <summary>
        /// Reads through Market, so this throws if it is accessed before Prepare has set the
        /// market.
        /// </summary>
        public decimal KnockoutLevelMaxDecimalPlaces => Market.KnockoutLevelDecimalPlaces;

        public KnockoutUpDownMarketSelectionPO KnockoutUpDownMarketSelectionPO
        {
            get => _knockoutUpDownMarketSelectionPO;
            set
            {
                if (Equals(_knockoutUpDownMarketSelectionPO, value)) return;

                _knockoutUpDownMarketSelectionPO = value;
                RaisePropertyChanged(() => KnockoutUpDownMarketSelectionPO);
            }
        }

        public KnockoutOpenClosePriceSelectionPO KnockoutOpenClosePriceSelectionPO
        {
            get => _knockoutOpenClosePriceSelectionPO;
            set
            {
                if (Equals(_knockoutOpenClosePriceSelectionPO, value)) return;

                _knockoutOpenClosePriceSelectionPO = value;
                RaisePropertyChanged(() => KnockoutOpenClosePriceSelectionPO);
            }
        }

        public IMvxCommand SelectKnockoutLevelCommand { get; }

        public TaskCompletionSource<bool> PairedMarketLoadTaskCompletionSource
        {
            get => _pairedMarketLoadTaskCompletionSource;
            set
            {
                if (Equals(_pairedMarketLoadTaskCompletionSource, value)) return;

                _pairedMarketLoadTaskCompletionSource = value;
                RaisePropertyChanged(() => PairedMarketLoadTaskCompletionSource);
            }
        }

        /// <summary>
        /// Explicit interface member that exposes the base TitleFormatted through
        /// IKnockoutTradeTicketViewModel.
        /// </summary>
        FormattedText IKnockoutTradeTicketViewModel.TitleFormatted => base.TitleFormatted;

        /// <summary>
        /// True only for NetworkAccess.Internet; every other access level is treated as offline.
        /// </summary>
        private bool _isAnInternetConnection => _connectivityWatcher.CurrentNetworkAccess == NetworkAccess.Internet;

        public override void Prepare(IKnockoutTradeTicketViewModelParams parameter)
        {
            base.Prepare(parameter);

            Market = parameter.Market;
            // The title is built from Market, so Market must be assigned on the line before it.
            TitleFormatted = _formattedTextFactory.CreateMarketNameWithOptionalDisclaimer(Market, LabelStyle.BodyBoldPrimaryMedium);
            ChangeKnockoutMarketCommand = parameter.ChangeKnockoutMarketCommand;
        }

        public override void OnAttachEvents()
        {
            base.OnAttachEvents();

            // Not awaited, so the refresh handler is subscribed only after Initialize and
            // SetMarket have both completed.
            InitializeMinDistancePool().FireAndForget();
            _connectivityWatcher.ConnectivityChanged += ConnectivityWatcherOnConnectivityChanged;
        }

        public override void OnDetachEvents()
        {
            // The pool is cleared and its handler removed before the base detach runs.
            ClearMinDistancePool();
            _connectivityWatcher.ConnectivityChanged -= ConnectivityWatcherOnConnectivityChanged;

            base.OnDetachEvents();
        }

        /// <summary>
        /// Re-points the pool at the current market, using the market id converted to a string.
        /// </summary>
        public async Task ResetMarketForKnockoutMinDistance() => await _knockoutMinDistancePool.SetMarket(Market.Id.ToString());

        protected override async Task InitializeViewModel()
        {
            await base.InitializeViewModel();

            if (!_knockoutMarketDirectionLoaded)
            {
                // NavigationParameter is the parameter received in Prepare.
                await _initializeKnockoutTradeTicketViewModelAction.ExecuteGuarded(NavigationParameter);
                _knockoutMarketDirectionLoaded = true;
            }

            // Unlike the direction action, the levels list is rebuilt on every initialization.
            await _initializeKnockoutLevelsListAction.ExecuteGuarded();

            // Set before selecting so that SelectFirstKnockoutLevel is not skipped. A null or
            // invalid first level then shows the error.
            IsKnockoutLevelInitialized = true;

            SelectFirstKnockoutLevel();

            // KnockoutUpDownMarketSelectionPO must be non-null here; without internet the up/down
            // choice is made read-only.
            KnockoutUpDownMarketSelectionPO.IsReadOnly = !_isAnInternetConnection;
            LoadPairedMarket();
        }

        public override void ViewResume()
        {
            base.ViewResume();

            // Every resume resets the selection to the first level, replacing any level chosen
            // earlier.
            SelectFirstKnockoutLevel();
        }

        private async Task InitializeMinDistancePool()
        {
            await _knockoutMinDistancePool.Initialize();
            await _knockoutMinDistancePool.SetMarket(Market.Id.ToString());

            // Subscribed only after the pool is initialized and set to this market, so refreshes
            // start arriving from then on.
            _knockoutMinDistancePool.MinDistanceRefreshed += KnockoutMinDistancePoolOnMinDistanceRefreshed;
        }

        private void ConnectivityWatcherOnConnectivityChanged(object sender, ConnectivityStatusChangedEventArgs e)
        {
            // The read-only state follows the current connection on every change, in both
            // directions.
            KnockoutUpDownMarketSelectionPO.IsReadOnly = !_isAnInternetConnection;

            LoadPairedMarket();
        }

        private void LoadPairedMarket()
        {
            // If the device is offline during initialization the load is deferred; the next
            // connectivity change that reports internet starts it.
            if (!_pairedMarketLoaded && _isAnInternetConnection)
            {
                // Fire-and-forget; the flag set right after stops a second call from starting
                // another load while this one runs.
                _loadPairedMarketAction.ExecuteGuarded().FireAndForget();
                _pairedMarketLoaded = true;
            }
        }

        private void ClearMinDistancePool()
        {
            _knockoutMinDistancePool.Clear();
            _knockoutMinDistancePool.MinDistanceRefreshed -= KnockoutMinDistancePoolOnMinDistanceRefreshed;
        }

        /// <summary>
        /// Each refresh rebuilds the level list in the background; it does not reselect a level.
        /// </summary>
        private void KnockoutMinDistancePoolOnMinDistanceRefreshed(object sender, EventArgs e) => _initializeKnockoutLevelsListAction.ExecuteGuarded().FireAndForget();

        private void SelectFirstKnockoutLevel()
        {
            // Does nothing before initialization. A null or empty list selects null, which shows
            // the invalid-level error.
            if (IsKnockoutLevelInitialized) SelectedKnockoutLevel = KnockoutLevels?.FirstOrDefault();
        }
    }
}
