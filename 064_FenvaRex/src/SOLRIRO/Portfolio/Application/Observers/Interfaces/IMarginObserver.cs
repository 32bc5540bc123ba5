/*
 * Supplies margin as an observable sequence of Money, for either one position or a collection of
 * positions.
 */
using System.Collections.Generic;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;

namespace SOLRIRO.Portfolio.Application.Observers.Interfaces
{
    public interface IMarginObserver
    {
        System.IObservable<Money> GetMarginObservable(IPosition position);

        System.IObservable<Money> GetMarginObservable(IEnumerable<IPosition> positions);

    }
}
