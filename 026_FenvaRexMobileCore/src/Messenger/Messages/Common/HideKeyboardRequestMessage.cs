using MvvmCross.Plugin.Messenger;

namespace FenvaRex.Mobile.Core.Messenger.Messages.Common
{
    /// <summary>Asks the view showing the on-screen keyboard to hide it.</summary>
    public class HideKeyboardRequestMessage : MvxMessage
    {
        public HideKeyboardRequestMessage(object sender) : base(sender)
        {
        }
    }
}
