/*
 * Response of SaveOverridenSettings: a Successful flag and one setting in the dirty-flag-and-value
 * shape.
 */
namespace SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO.Response {
	using System;
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using System.Runtime.Serialization;
	using System.Collections;
	using SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO;

	[DataContract]
	public class ApiClientPreferencesOverridenSettingsSaveResponseDTO {
		bool successful;
		ApiClientPreferencesOverridenSettingsSaveDTO settings;

		[DataMember]
		public bool Successful { get; set; }

		[DataMember]
		public ApiClientPreferencesOverridenSettingsSaveDTO Settings { get; set; }
	}
}
