/*
 * Factory that implements IChartTransactionsSettingsFactory and whose only dependency is a charts
 * storage, injected through the constructor. It keeps that storage in a readonly field and
 * declares no other members.
 */
using SOLRIRO.Charts.Application.Models.Interfaces;
using SOLRIRO.Charts.Application.Storages;
using SOLRIRO.Charts.Contracts;
using SOLRIRO.Charts.Contracts.Interfaces;
using FenvaRex.Mobile.Core.Constants;
using FenvaRex.Mobile.Core.Factories.Chart.Interfaces;
using FenvaRex.Mobile.Core.Fillers.TradesAndOrders;
using FenvaRex.Mobile.Core.Models.Trading;
using FenvaRex.Mobile.Core.Services.Device.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.Services.Telemetry.Interfaces;
using FenvaRex.Mobile.Core.Services.WebSiteHelpers.Interface;
using SOLRIRO.Analytics.Application;

namespace FenvaRex.Mobile.Core.Factories.Chart
{
    public class ChartTransactionsSettingsFactory : IChartTransactionsSettingsFactory
    {
        #region Fields

        /// <summary>
        /// Held for the factory's lifetime; being readonly, it cannot be swapped after
        /// construction.
        /// </summary>
        private readonly IChartsStorage _chartsStorage;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Takes the storage as it is, without a null check.
        /// </summary>
        public ChartTransactionsSettingsFactory(IChartsStorage chartsStorage)
        {
            _chartsStorage = chartsStorage;
        }

        #endregion Constructors
    }
}
