/*
 * One overridden setting in the shape used for saving: an IsDirty flag beside a nullable value.
 * Both the save request and the save response use it.
 */
namespace SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO {
	using System;
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using System.Runtime.Serialization;
	using System.Collections;

	[DataContract]
	public class ApiClientPreferencesOverridenSettingsSaveDTO {
		bool isDirty;
		decimal? value;

		[DataMember]
		public bool IsDirty { get; set; }

		[DataMember]
		public decimal? Value { get; set; }
	}
}
