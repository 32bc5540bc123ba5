using System.Collections.Generic;
using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;
using FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Options.Interfaces;

namespace FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Options
{
    public class ClientFinancialOverviewOptionStrategyContext : IClientFinancialOverviewOptionStrategyContext
    {
        private readonly Dictionary<ClientFinancialOverviewType, IClientFinancialOverviewOptionsStrategy> _optionsStrategies;

        public ClientFinancialOverviewOptionStrategyContext(
            IClientFinancialOverviewOptionDefaultStrategy clientFinancialOverviewOptionDefaultStrategy,
            IClientFinancialOverviewOptionCashEquityStrategy clientFinancialOverviewOptionCashEquityStrategy,
            IClientFinancialOverviewOptionCryptoStrategy clientFinancialOverviewOptionCryptoStrategy)
        {
        }
    }
}
