/*
 * Groups the overridden settings returned by the get call. Price tolerance is a bare value, while
 * margin factor percentage also carries its modify permission and bounds. Either one stays null if
 * the payload lacks it.
 */
namespace SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO {
	using System;
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using System.Runtime.Serialization;
	using System.Collections;

	[DataContract]
	public class ApiClientPreferencesOverridenSettingsDTO {
		ApiClientPreferencesOverridenPriceToleranceDTO priceTolerance;
		ApiClientPreferencesOverridenMarginFactorDTO marginFactorPercentage;

		[DataMember]
		public ApiClientPreferencesOverridenPriceToleranceDTO PriceTolerance { get; set; }

		[DataMember]
		public ApiClientPreferencesOverridenMarginFactorDTO MarginFactorPercentage { get; set; }
	}
}
