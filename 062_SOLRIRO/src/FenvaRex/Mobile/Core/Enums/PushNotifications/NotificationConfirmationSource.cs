/*
 * Enumerates the sources a notification confirmation can come from, numbered from 1.
 */
namespace FenvaRex.Mobile.Core.Enums.PushNotifications
{
    public enum NotificationConfirmationSource
    {
        Order = 1,
        Trade = 2,
        PriceAlert = 3,
        SettingsNotifications = 4,
        /// <summary>
        /// Implicit values continue from 4, so this is 5 and TradeMiniConfirmationShown is 11.
        /// </summary>
        CreatePriceAlert,
        Alerts,
        OrderConfirmation,
        OrderPlaced,
        OrderConfirmationScreen,
        TradeConfirmation,
        TradeMiniConfirmationShown,
    }
}
