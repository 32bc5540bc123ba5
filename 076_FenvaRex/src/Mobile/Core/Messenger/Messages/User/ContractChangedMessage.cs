/*
 * Messenger message that carries a ContractChange along with its sender; the change is set once in
 * the constructor and is read-only after that.
 */
using FenvaRex.Domain.ChangesNotifications;
using MvvmCross.Plugin.Messenger;

namespace FenvaRex.Mobile.Core.Messenger.Messages.User;

public class ContractChangedMessage : MvxMessage
{
    public ContractChangedMessage(object sender, ContractChange contractChange) : base(sender)
    {
        ContractChange = contractChange;
    }

    public ContractChange ContractChange { get; }
}
