/*
 * Finds the rate for converting one currency id into another in a given direction, using the rate
 * list from the injected refresher. Equal ids give 1. Otherwise a pair quoted in either order is
 * used directly when its direction is available. Failing that, it looks for a two-leg path through
 * one shared intermediate currency and multiplies the two leg rates. Null means no rates were
 * loaded or no usable path exists.
 */
using SOLRIRO.Markets.Contracts.Models;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Repositories.Interfaces;

namespace SOLRIRO.Markets.Infrastructure.Repositories;

using Contracts.Services;
using SOLRIRO.FenvaRex.Common.Exceptions;

using System;
using System.Linq;
using System.Collections.Generic;
using SOLRIRO.FenvaRex.Common;

[SingleInstanceIoCRegistration]
public class FxConversionRepository : IFxConversionRepository
{
    private readonly IFxCurrencyRatesRefresher _fxCurrencyRatesRefresher;       

    public FxConversionRepository(IFxCurrencyRatesRefresher fxCurrencyRatesRefresher)
    {            
        _fxCurrencyRatesRefresher = fxCurrencyRatesRefresher ?? throw CiException<ArgumentNullException>.WithParameterName(nameof(fxCurrencyRatesRefresher));
    }

    public decimal? Find(int fromCurrencyId,
        int toCurrencyId,
        Direction direction)
    {
        // Equal ids return before the refresher is asked, so the result is 1 even when no rates
        // are loaded.
        if(fromCurrencyId == toCurrencyId)
        {
            return decimal.One;
        }

        var rates = _fxCurrencyRatesRefresher.GetRates();           
        if(rates == null)
        {
            return null;
        }

        var directConversion = GetDirectConversion(rates, fromCurrencyId, toCurrencyId);
        if(directConversion != null &&
            directConversion.IsConversionRateAvailable(direction))
        {
            return directConversion.GetConversionRateFromCurrency(direction, fromCurrencyId);
        }

        return GetIndirectConversionRate(fromCurrencyId, toCurrencyId, direction, rates);
    }

    private static decimal? GetIndirectConversionRate(
        int fromCurrencyId,
        int toCurrencyId,
        Direction direction,
        IEnumerable<IFxConversionRate> rates)
    {
        var ratesList = rates.ToList();

        var fromConversionRates = ratesList.Where(x => x.HasCurrency(fromCurrencyId)).ToList();
        var toConversionRates = ratesList.Where(x => x.HasCurrency(toCurrencyId)).ToList();

        IFxConversionRate availableFromRate = null, availableToRate = null;
        foreach(var fromConversionRate in fromConversionRates)
        {
            if(!fromConversionRate.IsConversionRateAvailable(direction))
            {
                continue;
            }

            availableFromRate = fromConversionRate;
            // The source rate's other currency becomes the intermediate: converting from 5 with a
            // rate quoted 3 to 5 gives intermediate 3.
            var currencyToFind = availableFromRate.FromCurrencyId != fromCurrencyId ?
                availableFromRate.FromCurrencyId : 
                availableFromRate.ToCurrencyId;

            // Only the first target rate that contains the intermediate is tried; if its direction
            // is unavailable, the loop moves on to the next source rate.
            availableToRate = toConversionRates.FirstOrDefault(x => x.HasCurrency(currencyToFind));
            if(availableToRate != null && availableToRate.IsConversionRateAvailable(direction))
            {
                break;
            }
        }

        // This is checked again because the loop can end without a break, which leaves the last
        // candidate, possibly unusable, in availableToRate.
        if(availableToRate == null || !availableToRate.IsConversionRateAvailable(direction))
        {
            return null;
        }

        // The first leg converts from the source currency and the second leg converts into the
        // target, so the product spans the whole path.
        decimal? fromConvRate = availableFromRate?.GetConversionRateFromCurrency(direction, fromCurrencyId);
        decimal? toConvRate = availableToRate?.GetConversionRateToCurrency(direction, toCurrencyId);
        decimal? conversionRate = fromConvRate * toConvRate;

        return conversionRate;
    }

    private static IFxConversionRate GetDirectConversion(IEnumerable<IFxConversionRate> rates, int fromCurrencyId, int toCurrencyId)
    {
        // SingleOrDefault throws if more than one rate matches the pair, counting both orders.
        return rates.SingleOrDefault(x => (x.FromCurrencyId == fromCurrencyId && x.ToCurrencyId == toCurrencyId)
                                          || (x.FromCurrencyId == toCurrencyId && x.ToCurrencyId == fromCurrencyId));
    }
}
