/*
 * Declares the shared control point for mocking. It covers flags set at Initialize that decide
 * which REST calls and Lightstreamer listeners are mocked, and methods to attach and detach
 * listener mocks for each subscription schema. It also covers a one-time signal that UI tests use
 * to report they are ready.
 */
using FenvaRex.Domain.Repositories.Interfaces;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Endpoints.Mocks;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;

namespace SOLRIRO.Mocks.AppIntegration.Services.Interfaces
{
    public interface IMockApiAndLsService
    {
        /// <summary>
        /// UITest's flag
        /// </summary>
        bool UseOnlyMockedData { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Enabled mocks for v2 endpoints
        /// </summary>
        bool UseMocksForV2TradesAndOrders { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Enabled and resolve PricesMock
        /// </summary>
        bool UseMocksForSimulations { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        bool CanResolveEndpoints { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void Initialize(bool useOnlyMockedData, bool useMocksForV2TradesAndOrders, bool useMocksForSimulations);

        /// <summary>
        /// Pair each call with RemoveMockedLsListener using the same subscription schema.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SetupMockedLsListener(IUserRepository userRepository, IMockServerEndpoint mockServerEndpoint, ILsTableSubscriptionData lsTableSubscriptionData);

        [MethodImpl(MethodImplOptions.NoInlining)]
        void RemoveMockedLsListener(ILsTableSubscriptionData lsTableSubscriptionData);
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task WaitForUITestInitialization();
        /// <summary>
        /// Completes the wait in WaitForUITestInitialization; in the implementation, later calls
        /// have no effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SetUITestInitialized(bool enableMocks);
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<bool> TryPingMockServer();
    }
}
