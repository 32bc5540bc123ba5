/*
 * View model behind the client financial overview. It exposes the margin, user roles, account
 * currency and fund URLs, and relays commands for switching accounts and funds buttons. Subscribe
 * fetches the margin, listens to its property changes and loads the add, withdraw and transfer
 * URLs. Unsubscribe stops that listening. An account-switch observer calls OnAccountSwitched,
 * which reloads currency and roles and, when subscribed, runs Unsubscribe then Subscribe to attach
 * to the margin the pool now returns.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.ClientFinancialOverview.Interfaces;
using FenvaRex.Mobile.Core.Commands.ClientFinancialOverview.Interfaces;
using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Messenger.Observers.Base;
using FenvaRex.Mobile.Core.Messenger.Observers.ViewModels;
using FenvaRex.Mobile.Core.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using FenvaRex.Mobile.Core.ViewModels.ClientFinancialOverview.Interfaces;
using SOLRIRO.Shared.Abstractions.Actions.Account;
using SOLRIRO.Shared.Abstractions.Interfaces;
using SOLRIRO.Shared.Abstractions.PresentationObjects.Account;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.ViewModels.ClientFinancialOverview
{
    public class ClientFinancialOverviewViewModel : ViewModelBase, IClientFinancialOverviewViewModel, ISwitchAccountHandler
    {
        private readonly IMarginPool _marginPool;
        private readonly ICurrencyRepository _currencyRepository;
        private readonly IUserRepository _userRepository;
        private readonly ICreateFundsUrlAction _createFundsUrlAction;

        private IMargin _margin;
        private IUserRoles _userRoles;
        private readonly IMvxAsyncCommand _openAccountListCommand;
        private readonly IMvxCommand<FundsActionType> _fundsButtonClickedCommand;
        private string _accountCurrencyIso;
        private bool _subscribed;
        private string _addFundsUrl;
        private string _withdrawFundsUrl;
        private string _transferFundsUrl;
        private readonly IAccountSwitcherPO _accountSwitcherPO;

        public ClientFinancialOverviewViewModel(
            IMarginPool marginPool,
            ICurrencyRepository currencyRepository,
            IUserRepository userRepository,
            ICreateFundsUrlAction createFundsUrlAction,
            IFundsButtonClickedCommandBuilder fundsButtonClickedCommandBuilder,
            IAccountSwitcherPO accountSwitcherPO,
            IHandleSwitchAccountAction handleSwitchAccountAction)
        {
            _marginPool = marginPool;
            _currencyRepository = currencyRepository;
            _userRepository = userRepository;
            _createFundsUrlAction = createFundsUrlAction;
            _accountSwitcherPO = accountSwitcherPO;
            // CanAddFunds and CanWithdrawFunds read this field, so they reflect whatever UserRoles
            // last stored.
            _userRoles = userRepository.GetUser().Roles;
            _accountCurrencyIso = currencyRepository.FindAccountCurrency()?.ISO;
            _openAccountListCommand = new MvxAsyncCommand(() => handleSwitchAccountAction.ExecuteGuarded());
            // The builder is given this view model as its data context before the command is
            // built.
            _fundsButtonClickedCommand = fundsButtonClickedCommandBuilder.AttachDataContext(this).BuildCommand();
        }

        public IMvxAsyncCommand OpenAccountListCommand => _openAccountListCommand;
        public IMvxCommand<FundsActionType> FundsButtonClickedCommand => _fundsButtonClickedCommand;

        public string AccountCurrencyIso
        {
            get => _accountCurrencyIso;
            private set => SetProperty(ref _accountCurrencyIso, value);
        }

        public bool Subscribed
        {
            get => _subscribed;
            private set => SetProperty(ref _subscribed, value);
        }

        public string AddFundsUrl
        {
            get => _addFundsUrl;
            private set => SetProperty(ref _addFundsUrl, value);
        }

        public string WithdrawFundsUrl
        {
            get => _withdrawFundsUrl;
            private set => SetProperty(ref _withdrawFundsUrl, value);
        }

        public string TransferFundsUrl
        {
            get => _transferFundsUrl;
            private set => SetProperty(ref _transferFundsUrl, value);
        }

        public bool CanAddFunds => _userRoles.CanAddFunds;
        public bool CanWithdrawFunds => _userRoles.CanWithdrawFunds;
        public IAccountSwitcherPO AccountSwitcherPO => _accountSwitcherPO;

        public IUserRoles UserRoles
        {
            get => _userRoles;
            private set => SetProperty(ref _userRoles, value);
        }

        public IMargin Margin
        {
            get => _margin;
            private set => SetProperty(ref _margin, value);
        }

        /// <summary>
        /// Computed from Subscribed, so Subscribe and Unsubscribe raise its change explicitly at
        /// their end.
        /// </summary>
        public bool IsDisclaimerVisible => Subscribed;

        public string ProceedsDisclaimer => LocalizationProvider[nameof(ProceedsDisclaimer)];

        /// <summary>
        /// Subscribed is set before the await, so a second call during the fetch returns at once.
        /// The check after the await stops the handler from being attached if Unsubscribe ran in
        /// the meantime. The three URLs are fetched one after another, each awaited.
        /// </summary>
        public async void Subscribe()
        {
            if (Subscribed)
                return;
            Subscribed = true;
            var margin = await _marginPool.Get();
            if (!Subscribed)
                return;
            Margin = margin;
            margin.PropertyChanged += MarginOnPropertyChanged;
            AddFundsUrl = await _createFundsUrlAction.ExecuteGuarded(FundsActionType.Add);
            WithdrawFundsUrl = await _createFundsUrlAction.ExecuteGuarded(FundsActionType.Withdraw);
            TransferFundsUrl = await _createFundsUrlAction.ExecuteGuarded(FundsActionType.Transfer);
            RaisePropertyChanged(nameof(IsDisclaimerVisible));
        }

        /// <summary>
        /// Detaches from the stored margin but leaves Margin and the URLs set. A later Subscribe
        /// attaches to whichever margin the pool then returns.
        /// </summary>
        public void Unsubscribe()
        {
            Subscribed = false;
            if (_margin != null)
                _margin.PropertyChanged -= MarginOnPropertyChanged;
            RaisePropertyChanged(nameof(IsDisclaimerVisible));
        }

        /// <summary>
        /// Currency and roles are refreshed whether or not the view is subscribed. Subscribe is
        /// async void and is not awaited, so the completed task returns before the new margin and
        /// URLs arrive.
        /// </summary>
        public Task OnAccountSwitched()
        {
            AccountCurrencyIso = _currencyRepository.FindAccountCurrency()?.ISO;
            UserRoles = _userRepository.GetUser().Roles;
            if (Subscribed)
            {
                Unsubscribe();
                Subscribe();
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Adds an AccountSwitchedMessageObserver built with this view model to the base observers.
        /// </summary>
        protected override IEnumerable<IMessageObserver> GetObservers() =>
            base.GetObservers().Append(new AccountSwitchedMessageObserver(this));

        /// <summary>
        /// Any change inside the margin is reported as a change of Margin itself, so bindings on
        /// Margin re-read it. The sender and property name are ignored.
        /// </summary>
        private void MarginOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            RaisePropertyChanged(nameof(Margin));
        }
    }
}
