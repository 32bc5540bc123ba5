/*
 * Observes AccountSwitchedMessage and passes each one that arrives to the injected switch-account
 * handler, returning the handler's task as it is. Both stop properties are overridden to return
 * false, and the base constructor is given false.
 */
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Messenger.Messages;
using FenvaRex.Mobile.Core.Messenger.Observers.Base;
using SOLRIRO.Shared.Abstractions.Interfaces;

namespace FenvaRex.Mobile.Core.Messenger.Observers.ViewModels;

public class AccountSwitchedMessageObserver : MessageObserver<AccountSwitchedMessage>
{
    private readonly ISwitchAccountHandler _switchAccountHandler;

    public override bool ShouldStopOnDisappearing => false;
    public override bool ShouldStopOnDestroy => false;

    public AccountSwitchedMessageObserver(ISwitchAccountHandler switchAccountHandler) : base(false)
    {
        _switchAccountHandler = switchAccountHandler;
    }

    protected override Task OnMessageArrived(AccountSwitchedMessage messageToHandle)
    {
        return _switchAccountHandler.OnAccountSwitched();
    }
}
