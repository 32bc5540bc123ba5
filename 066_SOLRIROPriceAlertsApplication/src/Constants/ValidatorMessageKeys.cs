/*
 * Holds localization message keys used by validators, grouped by validator.
 */
namespace SOLRIRO.PriceAlerts.Application.Constants;

public static class ValidatorMessageKeys
{
    public static class PriceAlertExpirationValidator
    {
        public const string DateInThePast = "PriceAlertExpirationValidatorDateIsInThePast";
    }
}
