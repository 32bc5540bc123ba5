/*
 * Turns trade-history DTOs from either response shape into ITradeHistory domain objects. Each
 * Create collects the distinct market ids in its input and loads those markets through the markets
 * repository in one awaited call. It then pairs every DTO with its matching market in an
 * EntityWithMarket wrapper and hands the wrapped list to the Mapster mapper. Both overloads return
 * an empty list instead of null when the input or the market lookup gives nothing.
 */
using FenvaRex.Domain.Adapter.Factories.Interfaces;
using FenvaRex.Domain.Adapter.Outputs;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response;
using SOLRIRO.Markets.Contracts.Repositories;
using Mapster;
using MapsterMapper;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Common;
using FenvaRex.Domain.Values;

namespace FenvaRex.Domain.Adapter.Factories
{
    [SingleInstanceIoCRegistration]
    public class TradeHistoryFactory : ITradeHistoryFactory
    {
        private readonly IMarketsRepository _marketsRepository;
        private readonly IMapper _mapper;

        public TradeHistoryFactory(IMarketsRepository marketsRepository, IMapper mapper) 
        {
            _marketsRepository = marketsRepository;
            _mapper = mapper;
        }

        public async Task<IList<ITradeHistory>> Create(
            ListTradeHistoryResponseDTO tradeHistoryDtos,
            CancellationToken ct = default)
        {
            // Only a null response or a null list returns early here. An empty list still goes on
            // to query the repository with no ids and maps to an empty result.
            if (tradeHistoryDtos?.TradeHistory == null)
            {
                return new List<ITradeHistory>();
            }
            
            // Deduplicating means many trades on a few markets ask the repository for each market
            // once. For example, trades on markets 5, 5 and 7 request ids 5 and 7.
            var marketIds = tradeHistoryDtos.TradeHistory
                .Select(x => new MarketId(x.MarketId))
                .Distinct()
                .ToArray();

            var marketsAggregate =
                await _marketsRepository.GetMarketsByIds(marketIds, ct);

            var markets = marketsAggregate?.GetMarkets();

            // When the lookup yields no market collection, every trade is dropped and an empty
            // list is returned, rather than trades without markets.
            if (markets == null)
            {
                return new List<ITradeHistory>();
            }

            // Create our entity with our model.
            var apiTradeHistoryDtoWithModels = tradeHistoryDtos
                .TradeHistory
                .Select(apiTradeHistoryDTO => new EntityWithMarket<ApiTradeHistoryDTO>(apiTradeHistoryDTO, markets
                        .SingleOrDefault(m => (int)m.Id == apiTradeHistoryDTO.MarketId)))
                .ToList();

            return _mapper.Map<List<ITradeHistory>>(apiTradeHistoryDtoWithModels);
        }

        public async Task<IList<ITradeHistory>> Create(IList<ApiTradeHistoryV2DTO> apiTradeHistoryV2Dtos, CancellationToken ct = default)
        {
            // Unlike the first overload, an empty input list returns here without calling the
            // repository.
            if (apiTradeHistoryV2Dtos == null || !apiTradeHistoryV2Dtos.Any()) return new List<ITradeHistory>();
            var marketIds = apiTradeHistoryV2Dtos
                .Select(x => new MarketId(x.MarketId))
                .Distinct()
                .ToArray();

            var marketsAggregate =
                await _marketsRepository.GetMarketsByIds(marketIds, ct);

            var markets = marketsAggregate?.GetMarkets();

            if (markets == null)
            {
                return new List<ITradeHistory>();
            }

            // SingleOrDefault pairs a DTO with null when its market was not returned, and throws
            // if two returned markets share that id.
            var apiTradeHistoryDtoWithModels = apiTradeHistoryV2Dtos
                .Select(apiTradeHistoryV2Dto => new EntityWithMarket<ApiTradeHistoryV2DTO>(apiTradeHistoryV2Dto, markets
                    .SingleOrDefault(m => (int)m.Id == apiTradeHistoryV2Dto.MarketId)))
                .ToList();

            return _mapper.Map<List<ITradeHistory>>(apiTradeHistoryDtoWithModels);
        }
    }
}
