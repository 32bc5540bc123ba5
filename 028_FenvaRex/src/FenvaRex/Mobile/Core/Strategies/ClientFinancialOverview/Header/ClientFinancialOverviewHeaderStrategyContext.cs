using System.Collections.Generic;
using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;
using FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Header.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Header
{
    [SingleInstanceIoCRegistration(false)]
    public class ClientFinancialOverviewHeaderStrategyContext : IClientFinancialOverviewHeaderStrategyContext
    {
        private readonly Dictionary<ClientFinancialOverviewType, IClientFinancialOverviewHeaderStrategy> _headerStrategies;

        public ClientFinancialOverviewHeaderStrategyContext(
            IClientFinancialOverviewHeaderDefaultStrategy clientFinancialOverviewHeaderDefaultStrategy,
            IClientFinancialOverviewHeaderCashEquityStrategy clientFinancialOverviewHeaderCashEquityStrategy,
            IClientFinancialOverviewHeaderCryptoStrategy clientFinancialOverviewHeaderCryptoStrategy)
        {
        }
    }
}
