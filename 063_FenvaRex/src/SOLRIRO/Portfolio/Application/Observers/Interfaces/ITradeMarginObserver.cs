/*
 * Exposes trade margin changes per order as observables, after a subscription has been started.
 */
using System;
using FenvaRex.Domain.ChangesNotifications;

namespace SOLRIRO.Portfolio.Application.Observers.Interfaces
{
    public interface ITradeMarginObserver
    {
        void StartSubscription();

        IObservable<TradeMarginChange> GetTradeMarginObservable(long orderId);
    }
}
