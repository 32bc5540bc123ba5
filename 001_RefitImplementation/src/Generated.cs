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

namespace Refit.Implementation
{
    using SOLRIRO.FenvaRex.Endpoints.ClientStartupRefitInternalGenerated;

    /// <inheritdoc />
    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    [Preserve]
    [System.Reflection.Obfuscation(Exclude=true)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    #pragma warning disable
    internal static class Generated {
    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    [Preserve]
    [System.Reflection.Obfuscation(Exclude=true)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    class SOLRIROFenvaRexEndpointsClientStartupIClientStartupEndpoint : global::SOLRIRO.FenvaRex.Endpoints.ClientStartup.IClientStartupEndpoint
    {
        /// <inheritdoc />
        public HttpClient Client { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        readonly IRequestBuilder requestBuilder;

        /// <inheritdoc />
        [Preserve]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SOLRIROFenvaRexEndpointsClientStartupIClientStartupEndpoint(HttpClient client, IRequestBuilder requestBuilder)
        {
            Client = client;
            this.requestBuilder = requestBuilder;
        }
    }
    }
}
namespace SOLRIRO.FenvaRex.Endpoints.ClientStartupRefitInternalGenerated
{
    using SOLRIRO.FenvaRex.Endpoints.ClientStartup.DTO.Request;
    using System.Threading;
    using System.Diagnostics.CodeAnalysis;
    using System.Threading.Tasks;
    using SOLRIRO.FenvaRex.Endpoints.ClientStartup.DTO.Response;
    using Refit;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    [ExcludeFromCodeCoverage]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Delegate | AttributeTargets.Enum | AttributeTargets.Event | AttributeTargets.Field | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Struct)]
    internal sealed class PreserveAttribute : System.Attribute
    {
        /// <summary>
        /// Determines if the class this attribute is attached to, all derived classes, and all members should also be persevered.
        /// </summary>
        public bool AllMembers;

        /// <summary>
        /// Determines if this attribute can be discarded if it is unused by client code.
        /// </summary>
        public bool Conditional;
    }
}
namespace SOLRIRO.FenvaRex.Endpoints.ClientStartup.DTO.Response
{
    using System.Runtime.Serialization;
    using System.Collections.Generic;
    using SOLRIRO.FenvaRex.Endpoints.ClientStartup.DTO.Response;
    using SOLRIRO.FenvaRex.Endpoints.Preferences.DTO.Response;
    using SOLRIRO.FenvaRex.Endpoints.Messages.DTO.Response;
    using SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO.Response;
    using SOLRIRO.FenvaRex.Endpoints.Margin.DTO.Response;

    [DataContractAttribute()]
    public class AccountInformationResponseV2Dto
    {
        SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO.Response.AccountInformationResponseDTO accountResultField;
        
        [DataMemberAttribute()]
        public SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO.Response.AccountInformationResponseDTO AccountResult {
            get {
                return this.accountResultField;
            }
            set {
                this.accountResultField = value;
            }
        }
    }
}
namespace SOLRIRO.FenvaRex.Endpoints.ClientStartup.DTO.Response
{
    using System.Runtime.Serialization;
    using System.Collections.Generic;
    using SOLRIRO.FenvaRex.Endpoints.ClientStartup.DTO.Response;
    using SOLRIRO.FenvaRex.Endpoints.Preferences.DTO.Response;
    using SOLRIRO.FenvaRex.Endpoints.Messages.DTO.Response;
    using SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO.Response;
    using SOLRIRO.FenvaRex.Endpoints.Margin.DTO.Response;

    [DataContractAttribute()]
    public class InitialCallResponseDTO
    {
        SOLRIRO.FenvaRex.Endpoints.Messages.DTO.Response.ApiLookupResponseDTO cultureLookupField;
        
        SOLRIRO.FenvaRex.Endpoints.Messages.DTO.Response.ApiLookupResponseDTO currencyLookupField;
        
        SOLRIRO.FenvaRex.Endpoints.Margin.DTO.Response.ApiClientAccountMarginResponseDTO clientAccountMarginField;
        
        AccountInformationResponseV2Dto clientAndTradingAccountField;
        
        SOLRIRO.FenvaRex.Endpoints.Preferences.DTO.Response.PreferencesCollectionDTO userPreferencesField;
        
        SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO.Response.GetClientPreferencesResponseDTO clientPreferencesField;
        
        SOLRIRO.FenvaRex.Endpoints.Watchlist.DTO.ListWatchlistResponseDTO watchListsField;
        
        SOLRIRO.FenvaRex.Endpoints.Messages.DTO.Response.ApiClientApplicationMessageTranslationResponseDTO translationInterestingItemsField;
        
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
namespace SOLRIRO.FenvaRex.Endpoints.ClientStartup.DTO.Response
{
    using System.Runtime.Serialization;
    using System.Collections.Generic;

    public class InitialCallStatusesDTO
    {
        private System.Nullable<int> cultureLookupField;
        
        private System.Nullable<int> currencyLookupField;
        
        private System.Nullable<int> clientAccountMarginField;
        
        private System.Nullable<int> clientAndTradingAccountField;
        
        private System.Nullable<int> userPreferencesField;
        
        private System.Nullable<int> clientPreferencesField;
        
        private System.Nullable<int> watchListsField;

        private System.Nullable<int> translationInterestingItemsField;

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
namespace SOLRIRO.FenvaRex.Endpoints.ClientStartup.DTO.Request
{
    using System.Runtime.Serialization;
    using System.Collections.Generic;
    using SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO.Request;
    using SOLRIRO.FenvaRex.Endpoints.Margin.DTO.Request;
    
    [DataContractAttribute()]
    public class InitialCallRequestDto
    {
        
        private System.Collections.Generic.IList<string> interestingItemsField;
        
        private System.Collections.Generic.IList<string> clientpreferenceField;
        
        private int cultureIdField;

        [DataMemberAttribute()]
        public System.Collections.Generic.IList<string> InterestingItems {
            get {
                return this.interestingItemsField;
            }
            set {
                this.interestingItemsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.IList<string> ClientPreference {
            get {
                return this.clientpreferenceField;
            }
            set {
                this.clientpreferenceField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int CultureId {
            get {
                return this.cultureIdField;
            }
            set {
                this.cultureIdField = value;
            }
        }
    }
}
namespace SOLRIRO.FenvaRex.Endpoints.ClientStartup
{
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Runtime.Serialization;
    using System.Threading;
    using System.Threading.Tasks;
    using Refit;

    using SOLRIRO.FenvaRex.Endpoints.ClientStartup.DTO.Request;
    using SOLRIRO.FenvaRex.Endpoints.ClientStartup.DTO.Response;

    public interface IClientStartupEndpoint
    {
        [Refit.Post("/v2/initialize")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        System.Threading.Tasks.Task<SOLRIRO.FenvaRex.Endpoints.ClientStartup.DTO.Response.InitialCallResponseDTO> Initialize(SOLRIRO.FenvaRex.Endpoints.ClientStartup.DTO.Request.InitialCallRequestDto requestDTO, System.Threading.CancellationToken ct = default);
    }
}
