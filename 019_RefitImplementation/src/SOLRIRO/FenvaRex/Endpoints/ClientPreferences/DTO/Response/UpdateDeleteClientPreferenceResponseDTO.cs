/*
 * Response shared by Delete and Save. It reports only whether the call succeeded, and a missing
 * flag reads as false.
 */
namespace SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO.Response {
	using System;
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using System.Runtime.Serialization;
	using System.Collections;
	using SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO;

	[DataContract]
	public class UpdateDeleteClientPreferenceResponseDTO {
		bool successful;
		[DataMember]
		public bool Successful { get; set; }
	}
}
