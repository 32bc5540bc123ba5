/*
 * Body for the Save call, pairing a client account id with one preference. The parameterless
 * constructor serves deserialization, and the other constructor fills both properties.
 */
namespace SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO.Request {
	using System;
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using System.Runtime.Serialization;
	using System.Collections;
	using SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO;

	[DataContract]
	public class SaveClientPreferenceRequestDTO {
		int clientAccountId;
		ClientPreferenceDTO preference;

		public SaveClientPreferenceRequestDTO(int clientAccountId, ClientPreferenceDTO preference) {
			ClientAccountId = clientAccountId;
			// The argument named preference is stored in ClientPreference, which is the member
			// marked for serialization.
			ClientPreference = preference;
		}

		public SaveClientPreferenceRequestDTO() {}

		[DataMember]
		public int ClientAccountId { get; set; }

		[DataMember]
		public ClientPreferenceDTO ClientPreference { get; set; }
	}
}
