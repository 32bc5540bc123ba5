/*
 * Exposes four shared dialog presets as get-only static properties: Information, OrderDeletion,
 * QuickTradingConfirmation and YesNo. Callers can read a preset but cannot replace it.
 */
namespace FenvaRex.Mobile.Core.Schemes.Dialogs
{
    public static class DialogSchemes
    {
        private static readonly DialogScheme informationChoice;

        private static readonly DialogScheme orderDeletionChoice;

        private static readonly DialogScheme quickTradingAcceptChoice;

        private static readonly DialogScheme yesNoChoice;

        public static DialogScheme Information { get; }

        public static DialogScheme OrderDeletion { get; }

        public static DialogScheme QuickTradingConfirmation { get; }

        public static DialogScheme YesNo { get; }
    }
}
