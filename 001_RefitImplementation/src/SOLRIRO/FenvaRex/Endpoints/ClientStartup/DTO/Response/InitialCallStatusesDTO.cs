/*
 * Carries one optional integer status for each of the eight data sections of the startup response,
 * under the same names as the data properties of InitialCallResponseDTO. Values are stored and
 * returned exactly as given, with no logic beyond property access. What a particular number means
 * is not defined here.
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

    /// <summary>
    /// Reached through InitialCallResponseDTO.Statuses; its eight properties mirror that class's
    /// eight data sections one to one.
    /// </summary>
    public class InitialCallStatusesDTO
    {
        /// <summary>
        /// Nullable so that a section with no status reported stays null instead of reading as 0,
        /// which keeps "no status" apart from a status code of zero.
        /// </summary>
        private System.Nullable<int> cultureLookupField;
        
        private System.Nullable<int> currencyLookupField;
        
        private System.Nullable<int> clientAccountMarginField;
        
        private System.Nullable<int> clientAndTradingAccountField;
        
        private System.Nullable<int> userPreferencesField;
        
        private System.Nullable<int> clientPreferencesField;
        
        private System.Nullable<int> watchListsField;

        private System.Nullable<int> translationInterestingItemsField;

        /// <summary>
        /// Returns null when the status was absent. Use HasValue or GetValueOrDefault before
        /// comparing: with null, lifted comparisons such as == 0 or &gt; 0 give false, and only !=
        /// gives true.
        /// </summary>
        [DataMemberAttribute()]
        public System.Nullable<int> CultureLookup {
            get {
                return this.cultureLookupField;
            }
            set {
                this.cultureLookupField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<int> CurrencyLookup {
            get {
                return this.currencyLookupField;
            }
            set {
                this.currencyLookupField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<int> ClientAccountMargin {
            get {
                return this.clientAccountMarginField;
            }
            set {
                this.clientAccountMarginField = value;
            }
        }
        
        /// <summary>
        /// Status for the account section that the response wraps in
        /// AccountInformationResponseV2Dto, paired by name with ClientAndTradingAccount there.
        /// </summary>
        [DataMemberAttribute()]
        public System.Nullable<int> ClientAndTradingAccount {
            get {
                return this.clientAndTradingAccountField;
            }
            set {
                this.clientAndTradingAccountField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<int> UserPreferences {
            get {
                return this.userPreferencesField;
            }
            set {
                this.userPreferencesField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<int> ClientPreferences {
            get {
                return this.clientPreferencesField;
            }
            set {
                this.clientPreferencesField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<int> WatchLists {
            get {
                return this.watchListsField;
            }
            set {
                this.watchListsField = value;
            }
        }

        [DataMemberAttribute()]
        public System.Nullable<int> TranslationInterestingItems {
            get {
                return this.translationInterestingItemsField;
            }
            set {
                this.translationInterestingItemsField = value;
            }
        }
    }
}
