/*
 * Response of GetList, holding the key and value pairs returned for the requested keys.
 */
namespace SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO.Response {
	using System;
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using System.Runtime.Serialization;
	using System.Collections;
	using SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO;

	[DataContract]
	public class GetClientPreferencesResponseDTO {
		IList<ClientPreferenceDTO> preferences;

		public GetClientPreferencesResponseDTO(IEnumerable<ClientPreferenceDTO> clientPreferences) {
			// Copies the sequence into a new list, so later changes to the source do not show
			// here. A null argument makes the List constructor throw ArgumentNullException.
			ClientPreferences = new List<ClientPreferenceDTO>(clientPreferences);
		}

		public GetClientPreferencesResponseDTO() { }

		[DataMember]
		public IList<ClientPreferenceDTO> ClientPreferences { get; set; }
	}
}
