/*
 * Presentation object exposing the user's client account ids and the current one, both read from
 * the user repository on each access. While attached, it raises change notifications for all
 * properties whenever AccountSwitchedMessage arrives.
 */
using System.Collections.Generic;
using System.Linq;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Messenger.Messages;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using MvvmCross.Plugin.Messenger;
using SOLRIRO.Shared.Abstractions.PresentationObjects.Account;

namespace FenvaRex.Mobile.Core.PresentationObjects
{
    public class AccountSwitcherPO : POBase, IAccountSwitcherPO
    {
        private readonly IUserRepository _userRepository;
        private readonly IMvxMessenger _messenger;
        private MvxSubscriptionToken _accountSwitchedToken;

        public AccountSwitcherPO(IUserRepository userRepository, IMvxMessenger messenger)
        {
            _userRepository = userRepository;
            _messenger = messenger;
        }

        public IReadOnlyList<int> ClientAccountIds => ClientAccounts(_userRepository.GetUser()).Select(account => account.ClientAccountId).ToList();

        public int CurrentClientAccountId => _userRepository.GetUser().CurrentClientAccountId;

        public override void AttachEvents()
        {
            base.AttachEvents();
            // ??= stops repeated AttachEvents calls from stacking subscriptions. DetachEvents
            // disposes the token and nulls it, so a later attach subscribes again.
            _accountSwitchedToken ??= _messenger.Subscribe<AccountSwitchedMessage>(_ => RaiseAllPropertiesChanged());
        }

        public override void DetachEvents()
        {
            base.DetachEvents();
            _accountSwitchedToken?.Dispose();
            _accountSwitchedToken = null;
        }

        /// <summary>
        /// Accounts under linked client accounts come first, followed by the logged-in account's
        /// own. Duplicates are not removed.
        /// </summary>
        public static IEnumerable<IClientAccount> ClientAccounts(IUser user) =>
            user.LoggedInAccountInformation.LinkedClientAccounts.SelectMany(linked => linked.ClientAccounts)
                .Concat(user.LoggedInAccountInformation.ClientAccounts);
    }
}
