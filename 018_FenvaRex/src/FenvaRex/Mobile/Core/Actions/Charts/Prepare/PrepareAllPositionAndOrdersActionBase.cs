/*
 * Abstract base for guarded actions that prepare positions and orders on a market chart view
 * model. A derived class names the market through MarketId. It inherits a long-operation
 * notification flag that is already true. The constructor takes the active-orders service, chart
 * transactions service and user repository.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Services.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Models.Chart.Interfaces;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Charts.Prepare
{
    /// <summary>
    /// T must be a reference type implementing IMarketChartViewModelBase, the data context the
    /// guarded action works on.
    /// </summary>
    public abstract class PrepareAllPositionAndOrdersActionBase<T> : GuardedDataContextAction<T> where T : class, IMarketChartViewModelBase
    {
        private readonly IActiveOrdersService _activeOrdersService;
        private readonly IChartTransactionsService _chartTransactionsService;
        private readonly IUserRepository _userRepository;
        
        /// <summary>
        /// Each concrete action supplies the market it prepares data for.
        /// </summary>
        protected abstract int MarketId { get; }

        protected PrepareAllPositionAndOrdersActionBase(IActiveOrdersService activeOrdersService,
            IChartTransactionsService chartTransactionsService,
            IUserRepository userRepository)
        {
            _activeOrdersService = activeOrdersService;
            _chartTransactionsService = chartTransactionsService;
            _userRepository = userRepository;
        }

        /// <summary>
        /// This is a get-only auto-property set to true once per instance. Derived actions
        /// therefore report themselves as long operations unless they override it again.
        /// </summary>
        protected override bool ShouldNotifyAboutLongOperation { get; } = true;
    }
}
