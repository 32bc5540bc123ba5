/*
 * Groups the two settings sent when saving overrides, price tolerance and margin factor
 * percentage. Each one is a dirty flag with an optional value, and this object is the Settings of
 * the save request.
 */
namespace SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO {
	using System;
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using System.Runtime.Serialization;
	using System.Collections;

	[DataContract]
	public class ApiClientPreferencesOverridenSaveDTO {
		ApiClientPreferencesOverridenSettingsSaveDTO priceTolerance;
		ApiClientPreferencesOverridenSettingsSaveDTO marginFactorPercentage;

		[DataMember]
		public ApiClientPreferencesOverridenSettingsSaveDTO PriceTolerance { get; set; }

		[DataMember]
		public ApiClientPreferencesOverridenSettingsSaveDTO MarginFactorPercentage { get; set; }

	}
}
