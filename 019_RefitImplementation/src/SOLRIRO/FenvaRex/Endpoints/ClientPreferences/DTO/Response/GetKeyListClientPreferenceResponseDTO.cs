/*
 * Response of GetKeyList, listing the names of the preference keys held for an account.
 */
namespace SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO.Response {
	using System;
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using System.Runtime.Serialization;
	using System.Collections;
	using SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO;

	[DataContract]
	public class GetKeyListClientPreferenceResponseDTO {
		IList<string> keys;

		public GetKeyListClientPreferenceResponseDTO(IEnumerable<string> clientPreferences) {
			// Copies the keys into a new list. A null sequence throws ArgumentNullException
			// instead of giving an empty list.
			ClientPreferenceKeys = new List<string>(clientPreferences);
		}

		public GetKeyListClientPreferenceResponseDTO() { }

		[DataMember]
		public IList<string> ClientPreferenceKeys { get; set; }
	}
}
