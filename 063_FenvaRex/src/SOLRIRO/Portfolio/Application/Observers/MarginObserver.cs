/*
 * Streams the total margin requirement for a set of positions. Each distinct order id gets its own
 * trade-margin stream, and the latest converted values are summed into Money with no currency id.
 * An empty set yields a single zero.
 */
using System.Reactive.Linq;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.Portfolio.Application.Observers.Interfaces;

namespace SOLRIRO.Portfolio.Application.Observers
{
    [SingleInstanceIoCRegistration]
    public class MarginObserver : IMarginObserver
    {
        private readonly ITradeMarginObserver _tradeMarginObserver;
        private readonly IMoneyFactory _moneyFactory;

        public MarginObserver(ITradeMarginObserver tradeMarginObserver, IMoneyFactory moneyFactory)
        {
            _tradeMarginObserver = tradeMarginObserver;
            _moneyFactory = moneyFactory;
        }

        public IObservable<Money> GetMarginObservable(IPosition position) => GetMarginObservable(new[] { position });

        public IObservable<Money> GetMarginObservable(IEnumerable<IPosition> positions)
        {
            // Duplicate order ids collapse, so two positions that share an order are counted only
            // once.
            var orderIds = positions.Select(p => p.OrderId).Distinct().ToList();
            if (!orderIds.Any())
                return Observable.Return(_moneyFactory.CreateZero());

            // The margin source is started before any per-order stream is requested. On the empty
            // path it is not started at all.
            _tradeMarginObserver.StartSubscription();
            // CombineLatest emits only after every order stream has produced a value. After that,
            // any update re-sums all of the latest margins.
            return orderIds
                .Select(id => _tradeMarginObserver.GetTradeMarginObservable(id).Select(c => c.MarginRequirementConverted))
                .CombineLatest()
                .Select(margins => _moneyFactory.Create(margins.Sum(), (int?)null));
        }
    }
}
