/*
 * Shows a market's trading hours and a countdown that refreshes each minute until the market
 * opens. Initialize stores the trading days, fills the hours text and the first countdown, and
 * starts a one-shot timer that fires at the next whole minute. That handler hands over to a
 * one-minute timer, which keeps refreshing the countdown while the time is outside the trading
 * window and disposes itself once it is inside. Both handlers check _isDisposed, and Dispose stops
 * both timers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenvaRex.Domain.Adapter.Factories.Interfaces;
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums.UILibrary.States.Common;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Factories.Other;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using SOLRIRO.FenvaRex.Common.Extensions;
using SOLRIRO.FenvaRex.Common.Providers;
using SOLRIRO.Markets.Contracts.Extensions;
using SOLRIRO.Shared.Abstractions.Timers;

namespace SOLRIRO.Markets.Contracts.PresentationObjects;

public class MarketWorkingHoursPO : POBase, IMarketWorkingHoursPO
{
    private readonly ITimerWrapperFactory _timerWrapperFactory;
    private readonly IMarketOpeningTimeCalculator _marketOpeningTimeCalculator;

    private const int OneMinuteMs = 60 * 1000;
    private const int SecondsInOneMinute = 60;
    private const int MillisecondsInOneSecond = 1000;

    /// <summary>
    /// Set in Initialize before the first UpdateOpeningInLabel call, which uses it as the first
    /// styled part of OpeningIn.
    /// </summary>
    private StyledText<object> _workingHoursPrefix;
    private ITimerWrapper? _initTimer;
    private ITimerWrapper? _minuteTimer;
    private bool _isDisposed;
    private IList<ITradingDayTimes> _tradingDayTimes;
    private string? _workingHours;
    private FormattedText? _openingIn;

    public MarketWorkingHoursPO(
        ITimerWrapperFactory timerWrapperFactory,
        IMarketOpeningTimeCalculator marketOpeningTimeCalculator)
    {
        _timerWrapperFactory = timerWrapperFactory.NotNull();
        _marketOpeningTimeCalculator = marketOpeningTimeCalculator.NotNull();
    }

    public string? WorkingHours
    {
        get => _workingHours;
        private set
        {
            if (string.Equals(_workingHours, value, StringComparison.Ordinal))
            {
                return;
            }

            _workingHours = value;
            RaisePropertyChanged(() => WorkingHours);
        }
    }

    public FormattedText? OpeningIn
    {
        get => _openingIn;
        private set
        {
            if (Equals(_openingIn, value))
            {
                return;
            }

            _openingIn = value;
            RaisePropertyChanged(() => OpeningIn);
        }
    }

    public void Initialize(IList<ITradingDayTimes>? tradingDayTimes)
    {
        // If any day lacks a start or end time, the whole list is rejected: no labels are set and
        // no timer starts.
        if (tradingDayTimes == null || tradingDayTimes.Any(x => !x.StartTimeUtc.HasValue || !x.EndTimeUtc.HasValue))
        {
            // we don't want to display anything, when times are not present
            return;
        }

        _tradingDayTimes = tradingDayTimes;

        WorkingHours = tradingDayTimes.CreatePricingTimeLabel(LocalizationProvider);
        _workingHoursPrefix = StyledTextFactory.Create(LocalizationProvider["OpeningIn"], LabelStyle.SmallPriceMarketsListItem);
        UpdateOpeningInLabel();

        // Aligns the first refresh to the next whole minute. At second 45 the delay is (60 - 45) *
        // 1000 = 15000 ms, and at second 0 it is a full 60000 ms.
        var timeLeftInMinuteMs = (SecondsInOneMinute - DateTimeProvider.Now.Second) * MillisecondsInOneSecond;

        _initTimer = _timerWrapperFactory.Create(timeLeftInMinuteMs);
        // Fires once; its handler replaces it with the one-minute timer.
        _initTimer.AutoReset = false;
        _initTimer.Elapsed += InitTimerOnElapsed;
        _initTimer.Start();
    }

    private void InitTimerOnElapsed(object? sender, System.Timers.ElapsedEventArgs e)
    {
        if (_isDisposed)
        {
            return;
        }

        // The init timer is released before the label refresh, so it cannot fire again.
        DisposeInitTimer();
        UpdateOpeningInLabel();

        // If the time is already inside the trading window, no minute timer starts and the
        // countdown stops changing.
        if (!CheckShouldProceed())
        {
            return;
        }

        _minuteTimer = _timerWrapperFactory.Create(OneMinuteMs);
        _minuteTimer.Elapsed += MinuteTimerOnElapsed;
        _minuteTimer.Start();
    }

    private void DisposeInitTimer()
    {
        _initTimer?.Stop();
        _initTimer?.Dispose();
        _initTimer = null;
    }

    private void DisposeMinuteTimer()
    {
        _minuteTimer?.Stop();
        _minuteTimer?.Dispose();
        _minuteTimer = null;
    }

    private void MinuteTimerOnElapsed(object? sender, System.Timers.ElapsedEventArgs e)
    {
        if (_isDisposed)
        {
            return;
        }

        // Once the trading window is reached, the minute timer is disposed and the last label
        // stays as it is.
        if (!CheckShouldProceed())
        {
            DisposeMinuteTimer();
            return;
        }

        UpdateOpeningInLabel();
    }

    private bool CheckShouldProceed()
    {
        // Looks up the nearest trading day for today's weekday in UTC. The result is true when now
        // is before that day's start or after its end, that is, outside the window.
        var currentDay = _tradingDayTimes.GetNearestTradingDayTime(DateTimeProvider.UtcNow.DayOfWeek);
        return currentDay.StartTimeUtc > DateTimeProvider.UtcNow
               || currentDay.EndTimeUtc < DateTimeProvider.UtcNow;
    }

    private void UpdateOpeningInLabel()
    {
        var timeSpan = _marketOpeningTimeCalculator.Calculate(_tradingDayTimes);
        // Whole total hours fold days into the hour count: 1 day 2 h 5 min gives 26 hours and 5
        // minutes.
        var hours = $"{(int)timeSpan.TotalHours}{LocalizationProvider["HoursAbbr"]}";
        var minutes = $"{timeSpan.Minutes}{LocalizationProvider["MinutesAbbr"]}";

        var openingInLabelContent = " " + hours + " " + minutes;

        // The first call builds prefix plus value. Later calls rewrite the second styled text in
        // place, and since the reference stays the same, PropertyChanged is raised by hand.
        if (OpeningIn is null)
        {
            var openingIn = StyledTextFactory.Create(openingInLabelContent, LabelStyle.Market);
            OpeningIn = new FormattedText(_workingHoursPrefix, openingIn);
        }
        else
        {
            OpeningIn.StyledTexts[1].UpdateText(openingInLabelContent);
            RaisePropertyChanged(() => OpeningIn);
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
        // Both timer handlers check this flag, so a tick that arrives after Dispose does nothing.
        _isDisposed = disposing;
        DisposeInitTimer();
        DisposeMinuteTimer();
    }
}
