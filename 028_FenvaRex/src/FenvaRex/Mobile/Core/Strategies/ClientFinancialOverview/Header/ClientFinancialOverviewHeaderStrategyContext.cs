/*
 * Sends each header request to the strategy chosen by the overview type. The constructor builds a
 * fixed map from three injected strategies, keyed Default, CashEquity and Crypto. Each public
 * method looks up that map and passes the remaining arguments through unchanged.
 */
using System.Collections.Generic;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;
using FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Header.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Header
{
    [SingleInstanceIoCRegistration(false)]
    public class ClientFinancialOverviewHeaderStrategyContext : IClientFinancialOverviewHeaderStrategyContext
    {
        /// <summary>
        /// Exactly three entries. Any overview type outside them makes the indexer throw
        /// KeyNotFoundException on every call.
        /// </summary>
        private readonly Dictionary<ClientFinancialOverviewType, IClientFinancialOverviewHeaderStrategy> _headerStrategies;

        public ClientFinancialOverviewHeaderStrategyContext(
            IClientFinancialOverviewHeaderDefaultStrategy clientFinancialOverviewHeaderDefaultStrategy,
            IClientFinancialOverviewHeaderCashEquityStrategy clientFinancialOverviewHeaderCashEquityStrategy,
            IClientFinancialOverviewHeaderCryptoStrategy clientFinancialOverviewHeaderCryptoStrategy)
        {
            _headerStrategies = new Dictionary<ClientFinancialOverviewType, IClientFinancialOverviewHeaderStrategy>
            {
                [ClientFinancialOverviewType.Default] = clientFinancialOverviewHeaderDefaultStrategy,
                [ClientFinancialOverviewType.CashEquity] = clientFinancialOverviewHeaderCashEquityStrategy,
                [ClientFinancialOverviewType.Crypto] = clientFinancialOverviewHeaderCryptoStrategy
            };
        }

        /// <summary>
        /// For example, (Crypto, PnL, margin) calls the crypto strategy's
        /// GetOptionFormattedText(PnL, margin).
        /// </summary>
        public string GetOptionFormattedText(ClientFinancialOverviewType overviewType, ClientFinancialOverviewOptionType optionType, IMargin margin) =>
            _headerStrategies[overviewType].GetOptionFormattedText(optionType, margin);

        public string GetMarginPropertyName(ClientFinancialOverviewType overviewType, ClientFinancialOverviewOptionType optionType) =>
            _headerStrategies[overviewType].GetMarginPropertyName(optionType);

        public string GetOptionTranslation(ClientFinancialOverviewType overviewType, ClientFinancialOverviewOptionType optionType) =>
            _headerStrategies[overviewType].GetOptionTranslation(optionType);
    }
}
