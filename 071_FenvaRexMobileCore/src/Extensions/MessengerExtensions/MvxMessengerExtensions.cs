/*
 * Publishes snackbar and busy-state messages through the MvvmCross messenger, so callers do not
 * build message objects themselves. Start and stop calls are separate publications carrying the
 * same busy handler type.
 */
using System;
using FenvaRex.Mobile.Core.Messenger.Messages;
using FenvaRex.Mobile.Core.Messenger.Messages.Base;
using FenvaRex.Mobile.Core.Payloads.Snackbars.Interfaces;
using MvvmCross.Plugin.Messenger;

namespace FenvaRex.Mobile.Core.Extensions.MessengerExtensions
{
    public static class MvxMessengerExtensions
    {
        public static void RequestDisplayingSnackbar(this IMvxMessenger messenger, object sender, ISnackbarPayload payload) =>
            messenger.Publish(SnackbarMessage.ShowSnackbar(sender, payload));

        public static void RequestDismissingSnackbar(this IMvxMessenger messenger, object sender, params string[] snackbarKeys) =>
            messenger.Publish(SnackbarMessage.HideSnackbars(sender, snackbarKeys));

        /// <summary>
        /// The cast to object selects the non-generic overload. Without it, overload resolution
        /// would choose this generic method again and recurse.
        /// </summary>
        public static void RequestDismissingSnackbar<TSender>(this IMvxMessenger messenger, TSender sender, params string[] snackbarKeys) =>
            messenger.RequestDismissingSnackbar((object)sender, snackbarKeys);

        /// <summary>
        /// Pair each call with StopLongRunningAction, passing the same busy handler type.
        /// </summary>
        public static void StartLongRunningAction(this IMvxMessenger messenger, object sender, Type busyHandlerType, string message = null) =>
            messenger.Publish(RunningAsyncOperationMessage.Started(sender, busyHandlerType, message));

        public static void StopLongRunningAction(this IMvxMessenger messenger, object sender, Type busyHandlerType) =>
            messenger.Publish(RunningAsyncOperationMessage.Finished(sender, busyHandlerType));
    }
}
