/*
 * Body for saving overridden settings. It pairs the client account id with the group of settings
 * to save, and SaveOverridenSettings posts it.
 */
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
		public int ClientAccountId { get; set; }

		[DataMember]
		public ApiClientPreferencesOverridenSaveDTO Settings { get; set; }
	}
}
