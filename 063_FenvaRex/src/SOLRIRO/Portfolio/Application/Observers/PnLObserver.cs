/*
 * Streams profit and loss for positions by recomputing each position's PnL on every market price
 * tick. Several positions are combined with CombineLatest and summed. The id-based variant reads
 * open positions from the pool and merges per-position streams tagged with their ids.
 */
using System.Reactive.Linq;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Pools.Interfaces;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.Markets.Contracts.Services;
using SOLRIRO.Portfolio.Contracts.Observers;
using SOLRIRO.Shared.Abstractions.Values;

namespace SOLRIRO.Portfolio.Application.Observers
{
    [SingleInstanceIoCRegistration]
    public class PnLObserver : IPnLObserver
    {
        private readonly IMarketPriceObserver _marketPriceObserver;
        private readonly IPositionPnLCalculatorFactory _positionPnLCalculatorFactory;
        private readonly IOpenPositionsPool _openPositionsPool;
        private readonly IMoneyFactory _moneyFactory;

        public PnLObserver(IMarketPriceObserver marketPriceObserver, IPositionPnLCalculatorFactory positionPnLCalculatorFactory,
            IOpenPositionsPool openPositionsPool, IMoneyFactory moneyFactory)
        {
            _marketPriceObserver = marketPriceObserver;
            _positionPnLCalculatorFactory = positionPnLCalculatorFactory;
            _openPositionsPool = openPositionsPool;
            _moneyFactory = moneyFactory;
        }

        /// <summary>
        /// Delegates to the private overload with an adjustment of zero.
        /// </summary>
        public IObservable<Money> GetPnLObservable(IPosition position) => GetPnLObservable(position, 0m);

        /// <summary>
        /// The adjustment is added to the current price of every position before its PnL is
        /// calculated. An empty list emits a single zero amount.
        /// </summary>
        public IObservable<Money> GetPnLObservable(IEnumerable<IPosition> positions, decimal adjustment = 0)
        {
            var list = positions.ToList();
            if (!list.Any())
                return Observable.Return(_moneyFactory.CreateZero());

            return list
                .Select(p => GetPnLObservable(p, adjustment))
                .CombineLatest()
                .Select(pnls => new Money(pnls.Sum(m => m.Value), pnls[0].Currency));
        }

        /// <summary>
        /// Ids that are not found among open positions are skipped. The stream emits one
        /// PositionWithPnL per price update of each matched position, interleaved.
        /// </summary>
        public IObservable<IPnLObserver.PositionWithPnL> GetPnLObservable(IEnumerable<PositionId> positionIds)
        {
            var ids = positionIds.ToList();
            // FromAsync defers the pool read until subscription and runs it again for each
            // subscriber.
            return Observable.FromAsync(() => _openPositionsPool.GetOpenPositions())
                .SelectMany(positions => positions
                    .Where(p => ids.Contains(new PositionId(p.OrderId)))
                    .Select(p => GetPnLObservable(p).Select(pnl => new IPnLObserver.PositionWithPnL(new PositionId(p.OrderId), pnl)))
                    .Merge());
        }

        /// <summary>
        /// One calculator is created per call and reused for every price tick. For example, a
        /// current price of 100 with an adjustment of 0.5 makes Calculate receive 100.5.
        /// </summary>
        private IObservable<Money> GetPnLObservable(IPosition position, decimal adjustment)
        {
            var calculator = _positionPnLCalculatorFactory.Create(position.Market);
            return _marketPriceObserver.GetMarketPriceObservable(position.Market.Id)
                .Select(price => calculator.Calculate(position, position.GetCurrentPrice(price).Value + adjustment));
        }
    }
}
