#pragma warning disable
namespace Refit.Implementation {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Threading.Tasks;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using Refit;

    using static Refit.ApiResponse;

    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    [global::SOLRIRO.FenvaRex.Endpoints.ClientPreferencesRefitInternalGenerated.Preserve]
    [Obfuscation(Exclude=true)]
    [EditorBrowsable(EditorBrowsableState.Never)]
     internal static class Generated {
    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    [global::SOLRIRO.FenvaRex.Endpoints.ClientPreferencesRefitInternalGenerated.Preserve]
    [Obfuscation(Exclude=true)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    class SOLRIROFenvaRexEndpointsClientPreferencesIClientPreferencesEndpoint: global::SOLRIRO.FenvaRex.Endpoints.ClientPreferences.IClientPreferencesEndpoint {
        public HttpClient Client { get; }
        readonly IRequestBuilder requestBuilder;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SOLRIROFenvaRexEndpointsClientPreferencesIClientPreferencesEndpoint(HttpClient client, IRequestBuilder requestBuilder)
        {
            this.Client = client ?? throw new ArgumentNullException(nameof(client));
            this.requestBuilder = requestBuilder ?? throw new ArgumentNullException(nameof(requestBuilder));
        }
    }
    }
}
    namespace SOLRIRO.FenvaRex.Endpoints.ClientPreferencesRefitInternalGenerated
    {
    using global::System;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Linq;
    using global::System.Net.Http;
    using global::System.Reflection;
    using global::System.Runtime.Serialization;
    using global::System.Threading;
    using global::System.Threading.Tasks;

    using refit = global::Refit;

    /// <summary>
    /// Tells the optimizer (IL trimmer, ReadyToRun compiler, etc.) to always preserve
    /// the target element (class, method, etc.), regardless whether it's used or not.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [AttributeUsage(
        AttributeTargets.Class |
        AttributeTargets.Constructor |
        AttributeTargets.Delegate |
        AttributeTargets.Enum |
        AttributeTargets.Event |
        AttributeTargets.Field |
        AttributeTargets.Interface |
        AttributeTargets.Method |
        AttributeTargets.Property |
        AttributeTargets.Struct)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    sealed class PreserveAttribute : Attribute
    {
        //
        // Summary:
        //     Whether to preserve all class members or not.
        public bool AllMembers;
        //
        // Summary:
        //     Whether to preserve this code if it's referenced or not.
        public bool Conditional;

        /// <summary>
        /// Initializes a new instance of the <see cref="global::SOLRIRO.FenvaRex.Endpoints.ClientPreferencesRefitInternalGenerated.PreserveAttribute"/> class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PreserveAttribute() { }
    }
}

namespace SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO {
	using System;
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using System.Runtime.Serialization;
	using System.Collections;

	[DataContract]
	public class ApiClientPreferencesOverridenMarginFactorDTO {
		bool canModify;
		decimal? value;
		decimal? minValue;
		decimal? maxValue;

		[DataMember]
		public bool CanModify { set { } }

		[DataMember]
		public decimal? Value { set { } }

		[DataMember]
		public decimal? MinValue { set { } }

		[DataMember]
		public decimal? MaxValue { set { } }
	}

	[DataContract]
	public class ApiClientPreferencesOverridenPriceToleranceDTO {
		decimal? value;

		[DataMember]
		public decimal? Value { set { } }
	}

	[DataContract]
	public class ApiClientPreferencesOverridenSaveDTO {
		ApiClientPreferencesOverridenSettingsSaveDTO priceTolerance;
		ApiClientPreferencesOverridenSettingsSaveDTO marginFactorPercentage;

		[DataMember]
		public ApiClientPreferencesOverridenSettingsSaveDTO PriceTolerance { set { } }

		[DataMember]
		public ApiClientPreferencesOverridenSettingsSaveDTO MarginFactorPercentage { set { } }

	}

	[DataContract]
	public class ApiClientPreferencesOverridenSettingsDTO {
		ApiClientPreferencesOverridenPriceToleranceDTO priceTolerance;
		ApiClientPreferencesOverridenMarginFactorDTO marginFactorPercentage;

		[DataMember]
		public ApiClientPreferencesOverridenPriceToleranceDTO PriceTolerance { set { } }

		[DataMember]
		public ApiClientPreferencesOverridenMarginFactorDTO MarginFactorPercentage { set { } }
	}

	[DataContract]
	public class ApiClientPreferencesOverridenSettingsSaveDTO {
		bool isDirty;
		decimal? value;

		[DataMember]
		public bool IsDirty { set { } }

		[DataMember]
		public decimal? Value { set { } }
	}

	[DataContract]
	public class ClientPreferenceDTO {
		string key;
		string value;

		public ClientPreferenceDTO() {}

		public ClientPreferenceDTO(string key, string value) {}

		[DataMember]
		public string Key { set { } }

		[DataMember]
		public string Value { set { } }
	}
}

namespace SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO.Response {
	using System;
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using System.Runtime.Serialization;
	using System.Collections;
	using SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO;

	[DataContract]
	public class ApiClientPreferencesOverridenSettingsGetResponseDTO {
		bool successful;
		ApiClientPreferencesOverridenSettingsDTO settings;

		[DataMember]
		public bool Successful { set { } }

		[DataMember]
		public ApiClientPreferencesOverridenSettingsDTO Settings { set { } }
	}

	[DataContract]
	public class ApiClientPreferencesOverridenSettingsSaveResponseDTO {
		bool successful;
		ApiClientPreferencesOverridenSettingsSaveDTO settings;

		[DataMember]
		public bool Successful { set { } }

		[DataMember]
		public ApiClientPreferencesOverridenSettingsSaveDTO Settings { set { } }
	}

	[DataContract]
	public class GetClientPreferenceResponseDTO {
		ClientPreferenceDTO preference;

		[DataMember]
		public ClientPreferenceDTO ClientPreference { set { } }
	}

	[DataContract]
	public class GetClientPreferencesResponseDTO {
		IList<ClientPreferenceDTO> preferences;

		public GetClientPreferencesResponseDTO(IEnumerable<ClientPreferenceDTO> clientPreferences) { }

		public GetClientPreferencesResponseDTO() { }

		[DataMember]
		public IList<ClientPreferenceDTO> ClientPreferences { set { } }
	}

	[DataContract]
	public class GetKeyListClientPreferenceResponseDTO {
		IList<string> keys;

		public GetKeyListClientPreferenceResponseDTO(IEnumerable<string> clientPreferences) { }

		public GetKeyListClientPreferenceResponseDTO() { }

		[DataMember]
		public IList<string> ClientPreferenceKeys { set { } }
	}

	[DataContract]
	public class UpdateDeleteClientPreferenceResponseDTO {
		bool successful;
		[DataMember]
		public bool Successful { set { } }
	}
}

namespace SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO.Request {
	using System;
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using System.Runtime.Serialization;
	using System.Collections;
	using SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO;

	[DataContract]
	public class ApiClientPreferencesOverridenSettingsSaveRequestDTO {
		int clientAccountId;
		ApiClientPreferencesOverridenSaveDTO settings;

		[DataMember]
		public int ClientAccountId { set { } }

		[DataMember]
		public ApiClientPreferencesOverridenSaveDTO Settings { set { } }
	}

	[DataContract]
	public class SaveClientPreferenceRequestDTO {
		int clientAccountId;
		ClientPreferenceDTO preference;

		public SaveClientPreferenceRequestDTO(int clientAccountId, ClientPreferenceDTO preference) {}

		public SaveClientPreferenceRequestDTO() {}

		[DataMember]
		public int ClientAccountId { set { } }

		[DataMember]
		public ClientPreferenceDTO ClientPreference { set { } }
	}
}

namespace SOLRIRO.FenvaRex.Endpoints.ClientPreferences {
	using System;
	using System.Collections.Generic;
	using System.Threading;
	using System.Threading.Tasks;
	using SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO.Request;
	using SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO.Response;
	using global::Refit;

	public interface IClientPreferencesEndpoint {
		[Delete("/tradingapi/v2/clientpreference")]
		Task<UpdateDeleteClientPreferenceResponseDTO> Delete(
			int clientAccountId,
			string key,
			CancellationToken ct = default
		);

		[Post("/tradingapi/v2/clientpreference/save")]
		Task<UpdateDeleteClientPreferenceResponseDTO> Save(
			SaveClientPreferenceRequestDTO saveClientPreferences,
			CancellationToken ct = default
		);

		[Get("/tradingapi/v2/clientPreference")]
		Task<GetClientPreferenceResponseDTO> Get(
			int clientAccountId,
			string key,
			CancellationToken ct = default
		);

		[Get("/tradingapi/v2/clientpreference/list")]
		Task<GetClientPreferencesResponseDTO> GetList(
			IEnumerable<string> keys,
			int clientAccountId,
			CancellationToken ct = default
		);

		[Get("/tradingapi/v2/clientpreference/keylist")]
		Task<GetKeyListClientPreferenceResponseDTO> GetKeyList(
			int clientAccountId,
			CancellationToken ct = default
		);

		[Get("/tradingapi/v2/clientPreference/overriddenSettings")]
		Task<ApiClientPreferencesOverridenSettingsGetResponseDTO> GetOverridenSettings(
			int clientAccountId,
			CancellationToken ct = default
		);

		[Post("/tradingapi/v2/clientpreference/overriddensettings/save")]
		Task<ApiClientPreferencesOverridenSettingsSaveResponseDTO> SaveOverridenSettings(
			ApiClientPreferencesOverridenSettingsSaveRequestDTO saveClientPreferences,
			CancellationToken ct = default
		);
	}
}
