/*
 * Carries an overridden margin factor as returned by the settings call. It holds a flag saying
 * whether the client may modify it, plus a value with a minimum and maximum. The value and both
 * bounds are nullable, so any of them may be absent.
 */
namespace SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO {
	using System;
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using System.Runtime.Serialization;
	using System.Collections;

	[DataContract]
	public class ApiClientPreferencesOverridenMarginFactorDTO {
		bool canModify;
		decimal? value;
		decimal? minValue;
		decimal? maxValue;

		[DataMember]
		public bool CanModify { get; set; }

		[DataMember]
		public decimal? Value { get; set; }

		[DataMember]
		public decimal? MinValue { get; set; }

		[DataMember]
		public decimal? MaxValue { get; set; }
	}
}
