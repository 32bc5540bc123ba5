/*
 * Turns corporate action type keys into localized display text through a shared localization
 * provider, and returns any unrecognized key unchanged. Each recognized key reads one named
 * resource from the provider at call time, so the text follows the provider's current language.
 * Several keys share a resource, so one translation can label more than one action type.
 */
using FenvaRex.Mobile.Core.Localization;
using FenvaRex.Mobile.Core.Localization.Interfaces;

namespace FenvaRex.Mobile.Core.Constants
{
    public static class CorporateActionsTypeTextProvider
    {
        /// <summary>
        /// Read once, when the class is first initialized, from LocalizationProviderLocator; if the
        /// locator's provider is replaced later, this class keeps the instance it captured first.
        /// </summary>
        private static readonly ILocalizationProvider LocalizationProvider = LocalizationProviderLocator.LocalizationProvider;

        /// <summary>
        /// Matching is exact and case-sensitive, because a switch on a string compares by ordinal
        /// equality; a key with different casing or extra whitespace falls to the default arm. A
        /// null key matches no constant and comes back as null.
        /// </summary>
        public static string GetCorporateActionText(string corporateActionKey)
        {
            // The bare prefix key CORPORATE_ACTION_TYPE_ maps to the None text. Some extinction
            // keys reuse the resource of their plain counterpart: EXTINCTION_CONVERSION and
            // CONVERSION both read Conversion, EXTINCTION_MERGER and MERGER read Merger, and
            // EXTINCTION_TAKEOVER and TAKEOVER read Takeover, so editing one of these resources
            // changes both labels. Other extinction keys drop the prefix in their resource name;
            // for example, EXTINCTION_ACQUIRED reads Acquired. The default arm shows the raw key,
            // so CORPORATE_ACTION_TYPE_FOO is displayed exactly as received.
            return corporateActionKey switch
            {
                "CORPORATE_ACTION_TYPE_DIVIDEND" => LocalizationProvider["Dividend"],
                "CORPORATE_ACTION_TYPE_DIVIDEND_SCRIP" => LocalizationProvider["DividendScrip"],
                "CORPORATE_ACTION_TYPE_BONUS" => LocalizationProvider["Bonus"],
                "CORPORATE_ACTION_TYPE_" => LocalizationProvider["None"],
                "CORPORATE_ACTION_TYPE_CONSOLIDATION" => LocalizationProvider["Consolidation"],
                "CORPORATE_ACTION_TYPE_CAPITAL_CHANGE_CONVERSION" => LocalizationProvider["CapitalChangeConversion"],
                "CORPORATE_ACTION_TYPE_RIGHTS_ISSUE" => LocalizationProvider["RightsIssue"],
                "CORPORATE_ACTION_TYPE_PAYMENT_IN_KIND" => LocalizationProvider["PaymentInKind"],
                "CORPORATE_ACTION_TYPE_OPEN_OFFER" => LocalizationProvider["OpenOffer"],
                "CORPORATE_ACTION_TYPE_REVERSE_STOCK_SPLIT" => LocalizationProvider["ReverseStockSplit"],
                "CORPORATE_ACTION_TYPE_CAPITAL_CHANGE_SCHEME_OF_ARRANGEMENT" => LocalizationProvider["CapitalChangeSchemeOfArrangement"],
                "CORPORATE_ACTION_TYPE_STOCK_SPLIT" => LocalizationProvider["StockSplit"],
                "CORPORATE_ACTION_TYPE_PRIORITY_OFFER" => LocalizationProvider["PriorityOffer"],
                "CORPORATE_ACTION_TYPE_SUBSCRIPTION_OFFER" => LocalizationProvider["SubscriptionOffer"],
                "CORPORATE_ACTION_TYPE_EXERCISING_RIGHTS" => LocalizationProvider["ExercisingRights"],
                "CORPORATE_ACTION_TYPE_TAKEOVER" => LocalizationProvider["Takeover"],
                "CORPORATE_ACTION_TYPE_TAKEOVER_OPTIONAL_EXCHANGE" => LocalizationProvider["TakeoverOptionalExchange"],
                "CORPORATE_ACTION_TYPE_TAKEOVER_MANDATORY_EXCHANGE" => LocalizationProvider["TakeoverMandatoryExchange"],
                "CORPORATE_ACTION_TYPE_MERGER" => LocalizationProvider["Merger"],
                "CORPORATE_ACTION_TYPE_TAKEOVER_SCHEME_OF_ARRANGEMENT" => LocalizationProvider["TakeoverSchemeOfArrangement"],
                "CORPORATE_ACTION_TYPE_TAKEOVER_TENDER" => LocalizationProvider["TakeoverTender"],
                "CORPORATE_ACTION_TYPE_FULL_REDEMPTION" => LocalizationProvider["FullRedemption"],
                "CORPORATE_ACTION_TYPE_CONVERSION_ASSIMILATION" => LocalizationProvider["ConversionAssimilation"],
                "CORPORATE_ACTION_TYPE_CONVERSION" => LocalizationProvider["Conversion"],
                "CORPORATE_ACTION_TYPE_EXTINCTION_ACQUIRED" => LocalizationProvider["Acquired"],
                "CORPORATE_ACTION_TYPE_EXTINCTION_ASSIMILATION" => LocalizationProvider["Assimilation"],
                "CORPORATE_ACTION_TYPE_EXTINCTION_CONVERSION" => LocalizationProvider["Conversion"],
                "CORPORATE_ACTION_TYPE_EXTINCTION_DELISTED" => LocalizationProvider["Delisted"],
                "CORPORATE_ACTION_TYPE_EXTINCTION_EXPIRY" => LocalizationProvider["Expiry"],
                "CORPORATE_ACTION_TYPE_EXTINCTION_CODECHANGE" => LocalizationProvider["CodeChange"],
                "CORPORATE_ACTION_TYPE_EXTINCTION_INCORRECTCODE" => LocalizationProvider["IncorrectCode"],
                "CORPORATE_ACTION_TYPE_EXTINCTION_LIQUIDATED" => LocalizationProvider["Liquidated"],
                "CORPORATE_ACTION_TYPE_EXTINCTION_MERGER" => LocalizationProvider["Merger"],
                "CORPORATE_ACTION_TYPE_EXTINCTION_NAMECHANGE" => LocalizationProvider["NameChange"],
                "CORPORATE_ACTION_TYPE_EXTINCTION_PARVALUECHANGE" => LocalizationProvider["ParValueChange"],
                "CORPORATE_ACTION_TYPE_EXTINCTION_TAKEOVER" => LocalizationProvider["Takeover"],
                "CORPORATE_ACTION_TYPE_EXTINCTION_WORTHLESS" => LocalizationProvider["Worthless"],
                "CORPORATE_ACTION_TYPE_DEMERGER" => LocalizationProvider["Demerger"],
                "CORPORATE_ACTION_TYPE_IN_SPECIE_DIVIDEND" => LocalizationProvider["InSpecieDividend"],
                "CORPORATE_ACTION_TYPE_SPIN_OFF" => LocalizationProvider["SpinOff"],
                "CORPORATE_ACTION_TYPE_MANDATORY_SCHEME_OF_ARRANGEMENT_DEMERGER" => LocalizationProvider["MandatorySchemeOfArrangementDemerger"],
                "CORPORATE_ACTION_TYPE_EQUITY_CARVE_OUT" => LocalizationProvider["EquityCarveOut"],
                "CORPORATE_ACTION_TYPE_SHARE_PURCHASE_PLAN" => LocalizationProvider["SharePurchasePlan"],
                "CORPORATE_ACTION_TYPE_DUTCH_AUCTION" => LocalizationProvider["DutchAuction"],
                "CORPORATE_ACTION_TYPE_FIXED_PRICE_TENDER" => LocalizationProvider["FixedPriceTender"],
                "CORPORATE_ACTION_TYPE_CONSENT" => LocalizationProvider["Consent"],
                "CORPORATE_ACTION_TYPE_PROXY_VOTE" => LocalizationProvider["ProxyVote"],
                "CORPORATE_ACTION_TYPE_ANNUAL_GENERAL_MEETING" => LocalizationProvider["AnnualGeneralMeeting"],
                "CORPORATE_ACTION_TYPE_EXTRAORDINARY_GENERAL_MEETING" => LocalizationProvider["ExtraordinaryGeneralMeeting"],
                "CORPORATE_ACTION_TYPE_ORDINARY_GENERAL_MEETING" => LocalizationProvider["OrdinaryGeneralMeeting"],
                "CORPORATE_ACTION_TYPE_GENERIC_ELECTION" => LocalizationProvider["GenericElection"],
                _ => corporateActionKey
            };
        }
    }
}
