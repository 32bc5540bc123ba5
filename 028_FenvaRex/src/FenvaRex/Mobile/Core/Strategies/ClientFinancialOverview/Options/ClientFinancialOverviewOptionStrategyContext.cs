/*
 * Picks the option-list strategy for an overview type and returns a fresh row list from it. The
 * three strategies are fixed at construction and keyed Default, CashEquity and Crypto.
 */
using System.Collections.Generic;
using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;
using FenvaRex.Mobile.Core.PresentationObjects.ClientFinancialOverview.Interfaces;
using FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Options.Interfaces;

namespace FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Options
{
    public class ClientFinancialOverviewOptionStrategyContext : IClientFinancialOverviewOptionStrategyContext
    {
        /// <summary>
        /// Holds only these three keys. Any other type makes the indexer throw
        /// KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<ClientFinancialOverviewType, IClientFinancialOverviewOptionsStrategy> _optionsStrategies;

        public ClientFinancialOverviewOptionStrategyContext(
            IClientFinancialOverviewOptionDefaultStrategy clientFinancialOverviewOptionDefaultStrategy,
            IClientFinancialOverviewOptionCashEquityStrategy clientFinancialOverviewOptionCashEquityStrategy,
            IClientFinancialOverviewOptionCryptoStrategy clientFinancialOverviewOptionCryptoStrategy)
        {
            _optionsStrategies = new Dictionary<ClientFinancialOverviewType, IClientFinancialOverviewOptionsStrategy>
            {
                [ClientFinancialOverviewType.Default] = clientFinancialOverviewOptionDefaultStrategy,
                [ClientFinancialOverviewType.CashEquity] = clientFinancialOverviewOptionCashEquityStrategy,
                [ClientFinancialOverviewType.Crypto] = clientFinancialOverviewOptionCryptoStrategy
            };
        }

        /// <summary>
        /// Each call builds a new list, re-reading the saved order, so callers get independent row
        /// objects.
        /// </summary>
        public IList<IClientFinancialOverviewOption> CreateClientFinancialOverviewOptionsFor(ClientFinancialOverviewType type) =>
            _optionsStrategies[type].CreateClientFinancialOverviewOptions();
    }
}
