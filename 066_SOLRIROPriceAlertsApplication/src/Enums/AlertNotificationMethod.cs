/*
 * Notification channels for an alert. Each combined value equals the sum of its single channels,
 * for example EmailAndSms 3 is Email 1 plus Sms 2.
 */
namespace SOLRIRO.PriceAlerts.Application.Enums;

public enum AlertNotificationMethod
{
    Email = 1,
    Sms = 2,
    EmailAndSms = 3,
    PushNotification = 4,
    EmailAndPushNotification = 5,
    SmsAndPushNotification = 6,
    EmailAndSmsAndPushNotification = 7
}
