/*
 * Maps account information endpoint names to canned response files through the mocked data
 * provider base. A test can use it to tell the mock server which file GetClientAndTradingAccount
 * should answer with.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using SOLRIRO.FenvaRex.Endpoints.AccountInformation;
using SOLRIRO.Mocks.DataProviders.DataProviders.Base;

namespace SOLRIRO.Mocks.DataProviders.DataProviders
{
	public class AccountInformationDataProvider : MockedDataProvider<string, IAccountInformationEndpoint>
	{
		private const string CFDAccount = "cfd.json";

		public AccountInformationDataProvider(bool shouldUseMocks) : base(shouldUseMocks)
		{
		}

		protected override Dictionary<string, Dictionary<string, string>> ResponseFileMapper
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => new()
            {
                [nameof(IAccountInformationEndpoint.GetClientAndTradingAccount)] = new() { [nameof(CFDAccount)] = CFDAccount },
            };
		}
	}
}
