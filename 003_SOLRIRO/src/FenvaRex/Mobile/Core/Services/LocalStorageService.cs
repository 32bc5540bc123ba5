/*
 * Passes chart defaults chosen on the settings screens into the charts storage as its last-used
 * price type, chart type and time frame. All three properties are write-only setters, so nothing
 * here reads the stored values back.
 */
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Domain.Enums.Chart;
using FenvaRex.Domain.ExecutionHelpers.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.Charts.Application.Storages;

namespace FenvaRex.Mobile.Core.Services
{
    [SingleInstanceIoCRegistration(false)]
    public class LocalStorageService : ILocalStorageService
    {
        private readonly IUserRepository _userRepository;
        private readonly IChartsStorage _chartsStorage;

        public LocalStorageService(IUserRepository userRepository, IChartsStorage chartsStorage)
        {
        }

        /// <summary>
        /// Set by the price type options screen right after it resets the previously selected price
        /// type.
        /// </summary>
        public PriceType PriceTypeSetting
        {
            set { _chartsStorage.LastUsedChartPriceType = value; }
        }

        public ChartType ChartTypeSetting
        {
            set { _chartsStorage.LastUsedChartType = value; }
        }

        public TimeFrame TimeFrameSetting
        {
            set { _chartsStorage.LastUsedChartTimeFrame = value; }
        }
    }
}
