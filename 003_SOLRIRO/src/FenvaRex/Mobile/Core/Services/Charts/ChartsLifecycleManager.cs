/*
 * Base class that creates both market charts for a market, either on demand or when the markets
 * repository reports a newly created market. Subclasses supply the simple and extended chart
 * initializers, and InitializeCharts passes both to ExecuteInParallel.
 * StartListeningForMarketCreation and Clear attach and detach the creation handler, and the
 * protected properties expose the two chart view models held by the chart view model locator.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using MvvmCross.Base;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace FenvaRex.Mobile.Core.Services.Charts
{
    [ExcludeFromCodeCoverage]
    public abstract partial class ChartsLifecycleManager : IChartsLifecycleManager
    {
        private readonly IMarketFactory _marketFactory;
        private readonly IInterestingItemsRepository _interestingItemsRepository;
        private readonly IChartViewModelLocator _chartViewModelLocator;
        private readonly IMvxMainThreadAsyncDispatcher _mainThreadAsyncDispatcher;
        private readonly IMarketsRepository _marketsRepository;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ChartsLifecycleManager(IMarketFactory marketFactory, IMvxMainThreadAsyncDispatcher mainThreadAsyncDispatcher, IInterestingItemsRepository interestingItemsRepository, IChartViewModelLocator chartViewModelLocator, IMarketsRepository marketsRepository)
        {
            _marketFactory = marketFactory;
            _interestingItemsRepository = interestingItemsRepository;
            _chartViewModelLocator = chartViewModelLocator;
            _mainThreadAsyncDispatcher = mainThreadAsyncDispatcher;
            _marketsRepository = marketsRepository;
        }

        /// <summary>
        /// Read from the locator on every access, so subclasses see whichever view model was most
        /// recently injected there.
        /// </summary>
        protected IMarketChartViewModelBase MarketSimpleChartViewModel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _chartViewModelLocator.MarketSimpleChartViewModel; }
        }

        protected IMarketChartViewModelBase MarketExtendedChartViewModel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _chartViewModelLocator.MarketExtendedChartViewModel; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void StartListeningForMarketCreation()
        {
            // Removing before adding keeps exactly one subscription even if this is called
            // repeatedly, so a created market is not initialized twice.
            _marketsRepository.MarketHasBeenCreated -= OnMarketHasBeenCreated;
            _marketsRepository.MarketHasBeenCreated += OnMarketHasBeenCreated;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Clear()
        {
            // Subclasses overriding Clear need to call this base so the creation handler is
            // detached.
            _marketsRepository.MarketHasBeenCreated -= OnMarketHasBeenCreated;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitializeCharts(IMarket market)
        {
            ExecuteInParallel(() => InitializeSimpleChart(market),
                () => InitializeExtendedChart(market));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected abstract Task InitializeSimpleChart(IMarket market);

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected abstract Task InitializeExtendedChart(IMarket market);

        /// <summary>
        /// Looks up the new market by id, wraps the first returned market with default order
        /// behaviour and initializes both charts for it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private async void OnMarketHasBeenCreated(object sender, int marketId)
        {
            var marketsAggregate = await _marketsRepository.GetMarketsByMarketIdAsync(new[] { marketId });
            var market = _marketFactory.Create(marketsAggregate.Markets[0], MarketOrderBehaviour.Default);
            InitializeCharts(market);
        }
    }
}
