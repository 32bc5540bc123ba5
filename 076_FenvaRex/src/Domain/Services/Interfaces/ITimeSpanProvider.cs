/*
 * Maps named timing purposes to durations and wraps TimeSpan.FromSeconds.
 */
using System;
using FenvaRex.Domain.Enums;

namespace FenvaRex.Domain.Services.Interfaces;

public interface ITimeSpanProvider
{
    TimeSpan GetTimeSpanFor(TimeSpanType timeSpanType);
    TimeSpan FromSeconds(double seconds);
}
