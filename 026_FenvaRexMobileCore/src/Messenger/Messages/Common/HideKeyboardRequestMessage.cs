/*
 * MvvmCross messenger message that carries only its sender, published to ask subscribers to hide
 * the keyboard.
 */
using MvvmCross.Plugin.Messenger;

namespace FenvaRex.Mobile.Core.Messenger.Messages.Common
{
    public class HideKeyboardRequestMessage : MvxMessage
    {
        public HideKeyboardRequestMessage(object sender) : base(sender)
        {
        }
    }
}
