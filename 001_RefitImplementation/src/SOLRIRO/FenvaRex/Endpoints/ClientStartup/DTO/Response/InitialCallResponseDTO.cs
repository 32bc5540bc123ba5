/*
 * Gathers the results of the startup call into one response with eight data sections: culture and
 * currency lookups, account margin, account information, user and client preferences, watchlists
 * and translations, each a nested DTO from its own endpoint area. Alongside them, Statuses holds
 * one nullable integer per section under the same name, so a caller can read a section's status
 * next to its data. Every member is a plain property over a private field with no validation, so
 * any section may be null after deserialization and callers must check before drilling in.
 */
using Refit;
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using System.Threading;
using System.Net.Http;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Collections.Generic;

namespace SOLRIRO.FenvaRex.Endpoints.ClientStartup.DTO.Response
{
    using System.Runtime.Serialization;
    using System.Collections.Generic;
    using SOLRIRO.FenvaRex.Endpoints.ClientStartup.DTO.Response;
    using SOLRIRO.FenvaRex.Endpoints.Preferences.DTO.Response;
    using SOLRIRO.FenvaRex.Endpoints.Messages.DTO.Response;
    using SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO.Response;
    using SOLRIRO.FenvaRex.Endpoints.Margin.DTO.Response;

    /// <summary>
    /// Properties carry DataMember, so serializers that honor data contracts map them by these
    /// property names; renaming a property changes the key expected in the response body.
    /// </summary>
    [DataContractAttribute()]
    public class InitialCallResponseDTO
    {
        /// <summary>
        /// Culture and currency lookups share one lookup DTO type; only the property name tells the
        /// two apart.
        /// </summary>
        SOLRIRO.FenvaRex.Endpoints.Messages.DTO.Response.ApiLookupResponseDTO cultureLookupField;
        
        SOLRIRO.FenvaRex.Endpoints.Messages.DTO.Response.ApiLookupResponseDTO currencyLookupField;
        
        SOLRIRO.FenvaRex.Endpoints.Margin.DTO.Response.ApiClientAccountMarginResponseDTO clientAccountMarginField;
        
        /// <summary>
        /// Account data comes wrapped in the V2 DTO, so readers reach the account information
        /// through ClientAndTradingAccount.AccountResult, and both levels may be null.
        /// </summary>
        AccountInformationResponseV2Dto clientAndTradingAccountField;
        
        SOLRIRO.FenvaRex.Endpoints.Preferences.DTO.Response.PreferencesCollectionDTO userPreferencesField;
        
        SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO.Response.GetClientPreferencesResponseDTO clientPreferencesField;
        
        SOLRIRO.FenvaRex.Endpoints.Watchlist.DTO.ListWatchlistResponseDTO watchListsField;
        
        /// <summary>
        /// Named after the InterestingItems list that the request DTO of this call carries.
        /// </summary>
        SOLRIRO.FenvaRex.Endpoints.Messages.DTO.Response.ApiClientApplicationMessageTranslationResponseDTO translationInterestingItemsField;
        
        /// <summary>
        /// Holds per-section status values; each data property here has a property of the same name
        /// in InitialCallStatusesDTO, so a section added in one class needs its partner in the
        /// other to keep them aligned.
        /// </summary>
        InitialCallStatusesDTO statusesField;

        [DataMemberAttribute()]
        public SOLRIRO.FenvaRex.Endpoints.Messages.DTO.Response.ApiLookupResponseDTO CultureLookup {
            get {
                return this.cultureLookupField;
            }
            set {
                this.cultureLookupField = value;
            }
        }
        
        [DataMemberAttribute()]
        public SOLRIRO.FenvaRex.Endpoints.Messages.DTO.Response.ApiLookupResponseDTO CurrencyLookup {
            get {
                return this.currencyLookupField;
            }
            set {
                this.currencyLookupField = value;
            }
        }
        
        [DataMemberAttribute()]
        public SOLRIRO.FenvaRex.Endpoints.Margin.DTO.Response.ApiClientAccountMarginResponseDTO ClientAccountMargin {
            get {
                return this.clientAccountMarginField;
            }
            set {
                this.clientAccountMarginField = value;
            }
        }
        
        [DataMemberAttribute()]
        public AccountInformationResponseV2Dto ClientAndTradingAccount {
            get {
                return this.clientAndTradingAccountField;
            }
            set {
                this.clientAndTradingAccountField = value;
            }
        }
        
        [DataMemberAttribute()]
        public SOLRIRO.FenvaRex.Endpoints.Preferences.DTO.Response.PreferencesCollectionDTO UserPreferences {
            get {
                return this.userPreferencesField;
            }
            set {
                this.userPreferencesField = value;
            }
        }
        
        [DataMemberAttribute()]
        public SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO.Response.GetClientPreferencesResponseDTO ClientPreferences {
            get {
                return this.clientPreferencesField;
            }
            set {
                this.clientPreferencesField = value;
            }
        }
        
        [DataMemberAttribute()]
        public SOLRIRO.FenvaRex.Endpoints.Watchlist.DTO.ListWatchlistResponseDTO WatchLists {
            get {
                return this.watchListsField;
            }
            set {
                this.watchListsField = value;
            }
        }

        [DataMemberAttribute()]
        public SOLRIRO.FenvaRex.Endpoints.Messages.DTO.Response.ApiClientApplicationMessageTranslationResponseDTO TranslationInterestingItems {
            get {
                return this.translationInterestingItemsField;
            }
            set {
                this.translationInterestingItemsField = value;
            }
        }

        /// <summary>
        /// Can be null on its own, apart from the data properties, so check it before reading any
        /// individual status.
        /// </summary>
        [DataMemberAttribute()]
        public InitialCallStatusesDTO Statuses {
            get {
                return this.statusesField;
            }
            set {
                this.statusesField = value;
            }
        }
    }
}
