/*
 * Response of GetOverridenSettings: a Successful flag and the settings group. They read as false
 * and null when the payload omits them.
 */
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
		public bool Successful { get; set; }

		[DataMember]
		public ApiClientPreferencesOverridenSettingsDTO Settings { get; set; }
	}
}
