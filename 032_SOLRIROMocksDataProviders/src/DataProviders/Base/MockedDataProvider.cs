using System.Collections.Generic;
using System.Runtime.CompilerServices;
using SOLRIRO.FenvaRex.Endpoints.Mocks;

namespace SOLRIRO.Mocks.DataProviders.DataProviders.Base
{
    public abstract class MockedDataProvider<TParam, TApiService>
    {
        private static readonly IMockServerEndpoint _mockServerEndpoint;

        private readonly bool _shouldUseMocks;

        protected abstract Dictionary<string, Dictionary<TParam, string>> ResponseFileMapper { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected MockedDataProvider(bool shouldUseMocks)
        {
            _shouldUseMocks = shouldUseMocks;
        }
    }
}
