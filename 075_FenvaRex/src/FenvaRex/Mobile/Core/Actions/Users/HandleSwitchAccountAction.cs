/*
 * Lets the user pick another client account from an action sheet and switches to it. Execute lists
 * every client account of the user, linked ones first, and waits for the choice. It refreshes
 * account details for the chosen id and restarts the four transaction pools together. It then
 * publishes AccountSwitchedMessage, to which NIGOService and AccountSwitcherPO subscribe.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Messenger.Messages;
using FenvaRex.Mobile.Core.PresentationObjects;
using FenvaRex.Mobile.Core.Services.Interfaces;
using SOLRIRO.Shared.Abstractions.Actions.Account;

namespace FenvaRex.Mobile.Core.Actions.Users
{
    public class HandleSwitchAccountAction : GuardedAction, IHandleSwitchAccountAction
    {
        private readonly IDialogService _dialogService;
        private readonly IUserRepository _userRepository;
        private readonly IUserAccountDetailsRefresher _userAccountDetailsRefresher;
        private readonly ITransactionsPool[] _pools;

        public HandleSwitchAccountAction(IDialogService dialogService, IUserRepository userRepository,
            IUserAccountDetailsRefresher userAccountDetailsRefresher, IOpenPositionsPool openPositionsPool, IActiveOrdersPool activeOrdersPool,
            ITradesHistoryPool tradesHistoryPool, IOrdersHistoryPool ordersHistoryPool)
        {
            _dialogService = dialogService;
            _userRepository = userRepository;
            _userAccountDetailsRefresher = userAccountDetailsRefresher;
            _pools = new ITransactionsPool[] { openPositionsPool, activeOrdersPool, tradesHistoryPool, ordersHistoryPool };
        }

        protected override async Task Execute(CancellationToken cancellationToken = default)
        {
            var user = _userRepository.GetUser();
            var builder = ActionSheetBuilder.Builder.AddTitle(LocalizationProvider["SwitchAccount"]);
            foreach (var account in AccountSwitcherPO.ClientAccounts(user))
                builder.AddOption(account.ClientAccountId, account.ClientAccountId.ToString(), "defaultActionSheetTitleColor");

            var selected = await _dialogService.ShowActionSheet(builder.Create());
            // Dismissing the sheet or picking the current account ends here, with no refresh,
            // restart or message.
            if (selected == null || selected.Id == user.CurrentClientAccountId)
                return;

            await _userAccountDetailsRefresher.Refresh(targetClientAccountId: selected.Id);
            // Pools restart only after the refresh has filled the user with the chosen account.
            // The message is published only once all of them have finished.
            await Task.WhenAll(_pools.Select(pool => pool.Restart()));
            Messenger.Publish(new AccountSwitchedMessage(this));
        }
    }
}
