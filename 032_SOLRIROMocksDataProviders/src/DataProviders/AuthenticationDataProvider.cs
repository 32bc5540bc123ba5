/*
 * Maps the authentication service's LogOnAsync method to one mock response file, keyed by the
 * constant's own name.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using SOLRIRO.FenvaRex.Core.Services.Interfaces;
using SOLRIRO.Mocks.DataProviders.DataProviders.Base;

namespace SOLRIRO.Mocks.DataProviders.DataProviders
{
	public class AuthenticationDataProvider : MockedDataProvider<string, IAuthenticationService>
	{
		private const string SuccessResponse = "success.json";

		public AuthenticationDataProvider(bool shouldUseMocks) : base(shouldUseMocks)
		{
		}

		protected override Dictionary<string, Dictionary<string, string>> ResponseFileMapper
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => new()
			{
				[nameof(IAuthenticationService.LogOnAsync)] = new() { [nameof(SuccessResponse)] = SuccessResponse },
			};
		}
	}
}
