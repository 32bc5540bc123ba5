/*
 * Declares a strategy with a flag for whether the confirmation may be shown and a method that
 * shows it through a dialog and returns the chosen option.
 */
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using System.Threading.Tasks;

namespace FenvaRex.Mobile.Core.Strategies.PushNotification.Interfaces
{
    public interface INotificationConfirmationTriggerStrategy
    {
        bool CanShowNotificationConfirmation { get; }

        Task<DialogOption> ShowNotificationConfirmation(IDialog dialog);
    }
}
