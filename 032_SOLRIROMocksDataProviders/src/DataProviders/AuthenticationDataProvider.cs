using System.Collections.Generic;
using System.Runtime.CompilerServices;
using SOLRIRO.FenvaRex.Core.Services.Interfaces;
using SOLRIRO.Mocks.DataProviders.DataProviders.Base;

namespace SOLRIRO.Mocks.DataProviders.DataProviders
{
	public class AuthenticationDataProvider : MockedDataProvider<string, IAuthenticationService>
	{
		private const string SuccessResponse = "success.json";

		protected override Dictionary<string, Dictionary<string, string>> ResponseFileMapper
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}
	}
}
