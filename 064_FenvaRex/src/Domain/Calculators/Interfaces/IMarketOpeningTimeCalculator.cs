/*
 * Derives one TimeSpan from a list of trading-day times for a market.
 */
using System;
using System.Collections.Generic;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Calculators.Interfaces
{
    public interface IMarketOpeningTimeCalculator
    {
        TimeSpan Calculate(IList<ITradingDayTimes> tradingDayTimes);
    }
}
