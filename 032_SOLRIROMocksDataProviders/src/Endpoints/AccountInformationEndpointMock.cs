using System.Runtime.CompilerServices;
using SOLRIRO.FenvaRex.Endpoints.AccountInformation;
using SOLRIRO.Mocks.DataProviders.Endpoints.Base;

namespace SOLRIRO.Mocks.DataProviders.Endpoints
{
    public class AccountInformationEndpointMock : EndpointMockBase, IAccountInformationEndpoint
    {
        protected override string ApiServiceName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
    }
}
