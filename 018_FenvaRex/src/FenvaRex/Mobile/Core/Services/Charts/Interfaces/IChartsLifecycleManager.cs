/*
 * Declares a chart lifecycle contract with three operations: listening for market creation,
 * clearing, and initializing charts.
 */
namespace FenvaRex.Mobile.Core.Services.Charts.Interfaces
{
    using System.Runtime.CompilerServices;
    using FenvaRex.Domain.Models.Interfaces;

    public interface IChartsLifecycleManager
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        void StartListeningForMarketCreation();

        [MethodImpl(MethodImplOptions.NoInlining)]
        void Clear();  

        /// <summary>
        /// Takes the market for which charts are initialized.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void InitializeCharts(IMarket market);
    }
}
