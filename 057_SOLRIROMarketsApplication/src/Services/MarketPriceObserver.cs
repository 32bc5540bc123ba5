/*
 * Turns a market's cached price and live price-change notifications into MarketPrice values.
 * GetMarketPriceObservable loads the market and emits the cached price first when one exists. It
 * then folds each non-null change into the previous MarketPrice, emits the result, and writes the
 * new bid, offer and state back to the cache. GetMarketPrice returns only the current snapshot.
 * Both build their starting value through CreateMarketPriceFor, which picks the spread calculator,
 * venue and knockout settings from the market and the logged-in user.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Endpoints.Market.DTO;
using SOLRIRO.Markets.Contracts.Services;
using SOLRIRO.Markets.Contracts.Repositories;
using FenvaRex.Domain.Interfaces.Observers;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Values;
using FenvaRex.Domain.Factories.Interfaces;
using SOLRIRO.Shared.Abstractions.Factories;
using SOLRIRO.Markets.Application.Services.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Calculators;
using FenvaRex.Domain.Adapter.Extensions;
using FenvaRex.Domain.Repositories.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace SOLRIRO.Markets.Application.Services
{
    [SingleInstanceIoCRegistration]
    public class MarketPriceObserver : IMarketPriceObserver
    {
        private readonly IChangesObserver<PriceChange> _priceChangesObserver;
        private readonly IMarketsRepository _marketsRepository;
        private readonly ISpreadCalculatorFactory _spreadCalculatorFactory;
        private readonly IFormattedDecimalFactory _formattedDecimalFactory;
        private readonly ICachedMarketPricesProvider _cachedMarketPricesProvider;
        private readonly IUserRepository _userRepository;

        public MarketPriceObserver(
            IChangesObserver<PriceChange> priceChangesObserver,
            IMarketsRepository marketsRepository,
            ISpreadCalculatorFactory spreadCalculatorFactory,
            IFormattedDecimalFactory formattedDecimalFactory,
            ICachedMarketPricesProvider cachedMarketPricesProvider,
            IUserRepository userRepository)
        {
            _priceChangesObserver = priceChangesObserver;
            _marketsRepository = marketsRepository;
            _spreadCalculatorFactory = spreadCalculatorFactory;
            _formattedDecimalFactory = formattedDecimalFactory;
            _cachedMarketPricesProvider = cachedMarketPricesProvider;
            _userRepository = userRepository;
        }

        public IObservable<MarketPrice> GetMarketPriceObservable(MarketId marketId)
        {
            // Observable.Create is lazy: each subscriber triggers its own market load and cache
            // read when it subscribes. The disposable returned by SubscribeFor ends the change
            // subscription when that subscriber unsubscribes. DistinctUntilChanged drops a value
            // equal to the one just emitted.
            return Observable.Create<MarketPrice>(async observer =>
            {
                var market = await _marketsRepository.GetMarketById(marketId);
                var cachedPrice = _cachedMarketPricesProvider.GetPriceByMarketId(marketId);
                var marketPrice = CreateMarketPriceFor(market, cachedPrice);

                // With no cached price nothing is emitted here; the first value comes with the
                // first change, applied to a price with null bid and offer and Unknown status.
                if (cachedPrice != null)
                {
                    observer.OnNext(marketPrice);
                }

                return _priceChangesObserver.SubscribeFor((int)marketId, change =>
                {
                    if (change == null) return;

                    // Reassigning marketPrice makes each update build on the last one rather than
                    // on the starting value.
                    observer.OnNext(marketPrice = marketPrice.Update(change));
                    // The cache is written after emitting, so GetMarketPrice and later subscribers
                    // start from the newest bid, offer and state.
                    _cachedMarketPricesProvider.UpdatePriceByMarketId(
                        marketId,
                        change.AuditId,
                        new PricesDTO
                        {
                            OfferPrice = change.Offer,
                            BidPrice = change.Bid,
                            MarketState = change.MktState
                        });
                });
            }).DistinctUntilChanged();
        }

        /// <summary>
        /// Snapshot only: it reads the market and cached price once and makes no subscription. With
        /// no cache entry it returns null bid and offer with Unknown status.
        /// </summary>
        public async Task<MarketPrice> GetMarketPrice(MarketId marketId)
        {
            var market = await _marketsRepository.GetMarketById(marketId);
            var cachedPrice = _cachedMarketPricesProvider.GetPriceByMarketId(marketId);
            return CreateMarketPriceFor(market, cachedPrice);
        }

        private MarketPrice CreateMarketPriceFor(IMarket market, PricesDTO pricesDTO)
        {
            // A missing cache entry gives Unknown; MarketState is converted only when a cache
            // entry exists.
            var marketStatus = pricesDTO?.MarketState.GetMarketStatusSummary() ?? MarketStatusSummary.Unknown;

            return new MarketPrice(
                market.Id,
                pricesDTO?.OfferPrice,
                pricesDTO?.BidPrice,
                marketStatus,
                market.PriceDecimalPlaces,
                market.FractionalPipSuperscriptIndex,
                market.BetPer,
                market.PointFactorDivisor,
                market.PriceDecimalPlaces,
                GetMarketVenue(),
                _spreadCalculatorFactory.Create(market.MarketUnderlyingType),
                _formattedDecimalFactory,
                new KnockoutPriceCalculator(IsJapanFXMarket(), GetKnockoutMarketType(market.Knockout)));

            // True only when both hold: the JPY large-order FX underlying type and JYE as the
            // market currency.
            bool IsJapanFXMarket() =>
                market.MarketUnderlyingType == MarketUnderlyingType.JPY_LargeOrder_FX &&
                market.MarketCurrencyId == (int)CurrencyCode.JYE;

            // Matches the BullBear text without regard to case; a null knockout, null text or any
            // other text gives None.
            KnockoutMarketType GetKnockoutMarketType(IMarketKnockout knockout) =>
                knockout?.BullBear?.ToLower() switch
                {
                    "bull" => KnockoutMarketType.Bull,
                    "bear" => KnockoutMarketType.Bear,
                    _ => KnockoutMarketType.None
                };

            // The checks run in order, so a cash equity login wins over the market's type: a share
            // market for such a user gets ThreeSixty, not TGC. All other markets get V1.
            MarketVenue GetMarketVenue()
            {
                if (_userRepository.IsCashEquityUserLoggedIn())
                {
                    return new MarketVenue.V2(V2MarketType.ThreeSixty);
                }
                if (market.MarketSettingsType == MarketSettingsType.Share ||
                    market.MarketUnderlyingType == MarketUnderlyingType.Equity)
                {
                    return new MarketVenue.V2(V2MarketType.TGC);
                }
                return new MarketVenue.V1();
            }
        }
    }
}
