/*
 * Response of the single-key Get call. It wraps one preference, which stays null when the payload
 * lacks it.
 */
namespace SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO.Response {
	using System;
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using System.Runtime.Serialization;
	using System.Collections;
	using SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO;

	[DataContract]
	public class GetClientPreferenceResponseDTO {
		ClientPreferenceDTO preference;

		[DataMember]
		public ClientPreferenceDTO ClientPreference { get; set; }
	}
}
