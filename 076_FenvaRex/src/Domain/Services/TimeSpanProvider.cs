/*
 * Fixed durations per TimeSpanType: half a second, one minute for both refresh intervals, ten
 * seconds and one second for the order-related types.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Services.Interfaces;

namespace FenvaRex.Domain.Services;

public class TimeSpanProvider : ITimeSpanProvider
{
    /// <summary>
    /// Any value not listed throws ArgumentOutOfRangeException, so a new TimeSpanType needs its own
    /// arm here.
    /// </summary>
    public TimeSpan GetTimeSpanFor(TimeSpanType timeSpanType) => timeSpanType switch
    {
        TimeSpanType.Half => TimeSpan.FromSeconds(0.5),
        TimeSpanType.FXRateRefreshFrequency => TimeSpan.FromMinutes(1),
        TimeSpanType.MarketDetailsRefreshInterval => TimeSpan.FromMinutes(1),
        TimeSpanType.PlaceOrderAcceptanceCritical => TimeSpan.FromSeconds(10),
        TimeSpanType.TradeTicketV2OrderBarierSimulationRequest => TimeSpan.FromSeconds(1),
        _ => throw new ArgumentOutOfRangeException(nameof(timeSpanType), timeSpanType, null)
    };

    public TimeSpan FromSeconds(double seconds) => TimeSpan.FromSeconds(seconds);
}
