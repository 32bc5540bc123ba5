using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Account;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.ClientFinancialOverview.Interfaces;
using FenvaRex.Mobile.Core.Commands.ClientFinancialOverview.Interfaces;
using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;
using FenvaRex.Mobile.Core.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using FenvaRex.Mobile.Core.ViewModels.ClientFinancialOverview.Interfaces;
using SOLRIRO.Shared.Abstractions.Actions.Account;
using SOLRIRO.Shared.Abstractions.PresentationObjects.Account;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.ViewModels.ClientFinancialOverview
{
    public class ClientFinancialOverviewViewModel : ViewModelBase, IClientFinancialOverviewViewModel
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
        }

        public IMvxAsyncCommand OpenAccountListCommand => _openAccountListCommand;
        public IMvxCommand<FundsActionType> FundsButtonClickedCommand => _fundsButtonClickedCommand;

        public string AccountCurrencyIso
        {
            get => _accountCurrencyIso;
            private set => Set(ref _accountCurrencyIso, value);
        }

        public bool Subscribed
        {
            get => _subscribed;
            private set => Set(ref _subscribed, value);
        }

        public string AddFundsUrl
        {
            get => _addFundsUrl;
            private set => Set(ref _addFundsUrl, value);
        }

        public string WithdrawFundsUrl
        {
            get => _withdrawFundsUrl;
            private set => Set(ref _withdrawFundsUrl, value);
        }

        public bool CanAddFunds => _userRoles.CanAddFunds;
        public bool CanWithdrawFunds => _userRoles.CanWithdrawFunds;
        public IAccountSwitcherPO AccountSwitcherPO => _accountSwitcherPO;

        public IUserRoles UserRoles
        {
            get => _userRoles;
            private set => Set(ref _userRoles, value);
        }

        public IMargin Margin
        {
            set => Set(ref _margin, value);
        }

        public bool IsDisclaimerVisible => Subscribed;

        public string ProceedsDisclaimer { get; }

        public void Subscribe()
        {
        }

        public void Unsubscribe()
        {
        }

        private void MarginOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
        }
    }
}
