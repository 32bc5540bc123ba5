using System.Runtime.CompilerServices;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Shared.Logging.Extensions;
using FenvaRex.Shared.Logging.Infrastructure;
using SOLRIRO.FenvaRex.Common.Extensions;
using SOLRIRO.FenvaRex.Endpoints.Mocks;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response;
using SOLRIRO.Mocks.AppIntegration.Endpoints.Base;

namespace SOLRIRO.Mocks.AppIntegration.Endpoints
{
    public partial class TradesAndOrdersEndpointMock : TradesAndOrdersEndpointMockBase
    {
        private readonly IUserRepository _userRepository;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TradesAndOrdersEndpointMock(IUserRepository userRepository)
        {
            _userRepository = userRepository;
        }
    }
}
