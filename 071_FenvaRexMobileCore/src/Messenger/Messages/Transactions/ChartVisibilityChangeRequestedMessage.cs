/*
 * Messenger message carrying a requested chart visibility. Visible keeps a public setter, so it
 * can be changed after construction.
 */
using MvvmCross.Plugin.Messenger;

namespace FenvaRex.Mobile.Core.Messenger.Messages.Transactions
{
    public class ChartVisibilityChangeRequestedMessage : MvxMessage
    {
        public bool Visible { get; set; }

        public ChartVisibilityChangeRequestedMessage(object sender, bool visible) : base(sender)
        {
            Visible = visible;
        }
    }
}
