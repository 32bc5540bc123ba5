/*
 * Payload-free message; its observer sets the view model's reset-on-start flag.
 */
using MvvmCross.Plugin.Messenger;

namespace FenvaRex.Mobile.Core.Messenger.Messages;

public class SetViewModelToDefaultMessage : MvxMessage
{
    public SetViewModelToDefaultMessage(object sender) : base(sender)
    {
    }
}
