/*
 * Each combined value is the sum of its parts, for example EmailAndPushNotification 5 = Email 1 +
 * PushNotification 4; the enum has no Flags attribute.
 */
namespace SOLRIRO.FenvaRex.Endpoints.PriceAlert.Enums
{
    public enum AlertNotification
    {
        Email = 1,
        Sms = 2,
        EMailAndSms = 3,
        PushNotification = 4,
        EmailAndPushNotification = 5,
        SmsAndPushNotification = 6,
        EmailAndSmsAndPushNotification = 7
    }
}
