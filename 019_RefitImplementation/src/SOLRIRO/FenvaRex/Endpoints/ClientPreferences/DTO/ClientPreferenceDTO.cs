/*
 * A single client preference as a key and a string value. The parameterless constructor lets a
 * serializer create the object before filling its properties, and the other constructor sets both
 * properties at once.
 */
namespace SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO {
	using System;
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using System.Runtime.Serialization;
	using System.Collections;

	[DataContract]
	public class ClientPreferenceDTO {
		string key;
		string value;

		public ClientPreferenceDTO() {}

		public ClientPreferenceDTO(string key, string value) {
			Key = key;
			Value = value;
		}

		[DataMember]
		public string Key { get; set; }

		[DataMember]
		public string Value { get; set; }
	}
}
