/*
 * Pairs order and position DTOs with their market data by looking up every referenced market in
 * one repository call. The three public overloads differ only in how they read the market id from
 * a DTO, and all delegate to Pair. The result holds only the orders whose market was found. Pair's
 * result is a list, so its output is fully built before it is returned.
 */
using FenvaRex.Domain.Adapter.Factories.Interfaces;
using FenvaRex.Domain.Adapter.Outputs;
using FenvaRex.Domain.Values;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response;
using SOLRIRO.Markets.Contracts.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Domain.Adapter.Factories
{
    [SingleInstanceIoCRegistration]
    public class OrderWithMarketFactory : IOrderWithMarketFactory
    {
        private readonly IMarketsRepository _marketsRepository;

        public OrderWithMarketFactory(IMarketsRepository marketsRepository)
        {
            _marketsRepository = marketsRepository;
        }

        /// <summary>
        /// Active orders read the id from the trade order when it is an ApiOrderDTO; otherwise they
        /// fall back to the stop-limit order.
        /// </summary>
        public Task<IEnumerable<OrderWithMarket<ApiActiveOrderDTO>>> PairOrdersWithMarkets(IList<ApiActiveOrderDTO> activeOrderDtos, CancellationToken cancellationToken = default)
            => Pair(activeOrderDtos, o => (o.TradeOrder as ApiOrderDTO ?? o.StopLimitOrder).MarketId, cancellationToken);

        public Task<IEnumerable<OrderWithMarket<ApiPositionV2DTO>>> PairOrdersWithMarkets(IList<ApiPositionV2DTO> activeOrderDtos, CancellationToken cancellationToken = default)
            => Pair(activeOrderDtos, o => o.MarketId, cancellationToken);

        public Task<IEnumerable<OrderWithMarket<ApiOrderV2DTO>>> PairOrdersWithMarkets(IList<ApiOrderV2DTO> activeOrderDtos, CancellationToken cancellationToken = default)
            => Pair(activeOrderDtos, o => o.MarketId, cancellationToken);

        private async Task<IEnumerable<OrderWithMarket<T>>> Pair<T>(IList<T> orders, Func<T, int> getMarketId, CancellationToken ct)
        {
            // A null or empty input returns an empty list at once and makes no repository call.
            if (orders == null || !orders.Any())
            {
                return new List<OrderWithMarket<T>>();
            }

            // Distinct keeps each market to a single request. For example, orders on markets 5, 5
            // and 7 ask only for ids 5 and 7.
            var marketIds = orders.Select(o => new MarketId(getMarketId(o))).Distinct().ToArray();
            var markets = (await _marketsRepository.GetMarketsByIds(marketIds, ct))?.GetMarkets();
            // If the repository result or its market list is null, every order is dropped rather
            // than paired with no market.
            if (markets == null)
            {
                return new List<OrderWithMarket<T>>();
            }

            // Each order is matched by a linear scan of the returned markets. Orders whose market
            // is missing are filtered out: if only market 5 comes back for the example above, two
            // pairs result.
            return orders
                .Select(o => new OrderWithMarket<T>(o, markets.FirstOrDefault(m => (int)m.Id == getMarketId(o))))
                .Where(o => o.Market != null)
                .ToList();
        }
    }
}
