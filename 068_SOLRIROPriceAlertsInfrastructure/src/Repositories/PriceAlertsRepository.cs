/*
 * Reads, saves and deletes the signed-in user's price alerts through the price-alert endpoint.
 * Loading fetches the alert list, collects the distinct market ids and requests those markets in
 * one call. It then drops alerts whose market lookup gives null and maps the remaining pairs to an
 * aggregate through Mapster. Loading yields null when there is no user, when the response has no
 * alert list, or when the markets can't be read.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Values;
using MapsterMapper;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.FenvaRex.Endpoints.PriceAlert;
using SOLRIRO.FenvaRex.Endpoints.PriceAlert.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.PriceAlert.DTO.Response;
using SOLRIRO.Markets.Contracts.Repositories;
using SOLRIRO.PriceAlerts.Application.Factories.Interfaces;
using SOLRIRO.PriceAlerts.Application.Models.Interfaces;
using SOLRIRO.PriceAlerts.Application.Repositories;
using SOLRIRO.PriceAlerts.Infrastructure.Models;

namespace SOLRIRO.PriceAlerts.Infrastructure.Repositories
{
    [SingleInstanceIoCRegistration(false)]
    public class PriceAlertsRepository : IPriceAlertsRepository
    {
        private readonly IMarketsRepository _marketsRepository;
        private readonly IPriceAlertEndpoint _priceAlertEndpoint;
        private readonly IPriceAlertAggregateFactory _priceAlertAggregateFactory;
        private readonly IMapper _mapper;
        private readonly IUserRepository _userRepository;

        public PriceAlertsRepository(
            IMarketsRepository marketsRepository,
            IPriceAlertEndpoint priceAlertEndpoint,
            IPriceAlertAggregateFactory priceAlertAggregateFactory,
            IMapper mapper,
            IUserRepository userRepository
            )
        {
            _marketsRepository = marketsRepository;
            _priceAlertEndpoint = priceAlertEndpoint;
            _priceAlertAggregateFactory = priceAlertAggregateFactory;
            _mapper = mapper;
            _userRepository = userRepository;
        }

        public async Task<IPriceAlertsAggregate> GetPriceAlertsAggregate(CancellationToken ct = default)
        {
            return await CreatePriceAlertsAggregate(ct: ct);
        }

        /// <summary>
        /// Builds an aggregate with no alerts and makes no server call.
        /// </summary>
        public IPriceAlertsAggregate GetSubscriptionOnlyAggregate()
        {
            return _priceAlertAggregateFactory.Create(new List<IPriceAlert>());
        }

        /// <summary>
        /// Without a signed-in user it returns false and does not call the endpoint.
        /// </summary>
        public Task<bool> DeletePriceAlert(int alertId, CancellationToken ct = default)
        {
            if (!_userRepository.TryGetUser(out var user))
                return Task.FromResult(false);

            return _priceAlertEndpoint.Delete(user.CurrentClientAccountId, alertId, ct);
        }

        /// <summary>
        /// Mapping the alert throws if no user is set; the returned number is the AlertId the
        /// server reports back.
        /// </summary>
        public async Task<int> SavePriceAlert(IPriceAlert priceAlert, CancellationToken ct = default)
        {
            var request = _mapper.Map<SaveAlertRequestDTO>(priceAlert);
            var response = await _priceAlertEndpoint.Save(request, ct);
            return response.AlertId;
        }

        /// <summary>
        /// With an alertId it asks the endpoint for that alert alone; without one it loads every
        /// alert for the current client account.
        /// </summary>
        private async Task<IPriceAlertsAggregate?> CreatePriceAlertsAggregate(int? alertId = null, CancellationToken ct = default)
        {
            var serverResponse = alertId != null
                ? await _priceAlertEndpoint.Get(alertId.Value, ct)
                : await GetAllPriceAlerts(ct);

            if (serverResponse?.PriceAlerts == null)
                return null;

            var alertDTOs = serverResponse.PriceAlerts;

            // Distinct, so each market is requested once: alerts on markets 5, 5 and 9 produce the
            // request [5, 9].
            var marketIds = alertDTOs
                .Select(a => new MarketId(a.MarketId))
                .Distinct()
                .ToArray();

            var marketsAggregate = await _marketsRepository.GetMarketsByIds(marketIds, ct);

            if (marketsAggregate?.GetSortedMarkets() == null)
                return null;

            // Pairs whose market lookup gives null are dropped. If the lookup for market 9 gives
            // null, the alert on 9 is left out and only the alerts on 5 reach the aggregate.
            var alertsWithMarkets = alertDTOs
                .Select(alert => new PriceAlertsWithMarkets(alert, marketsAggregate.GetMarketById(new MarketId(alert.MarketId))))
                .Where(alertWithMarket => alertWithMarket.Market != null)
                .ToList();

            return _mapper.Map<IPriceAlertsAggregate>(alertsWithMarkets);
        }

        /// <summary>
        /// With no user it completes with null, which makes CreatePriceAlertsAggregate return null.
        /// </summary>
        private Task<PriceAlertResponseDTO?> GetAllPriceAlerts(CancellationToken ct)
        {
            if (!_userRepository.TryGetUser(out var user))
                return Task.FromResult<PriceAlertResponseDTO?>(null);

            return _priceAlertEndpoint.GetAll(user.CurrentClientAccountId, ct);
        }
    }
}
