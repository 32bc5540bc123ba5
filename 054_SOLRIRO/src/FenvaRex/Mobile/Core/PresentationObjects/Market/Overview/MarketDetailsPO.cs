/*
 * Keeps a market's high, low and daily change in step with a stream of price updates and exposes
 * them as bindable properties for the overview tab. AttachEvents subscribes to the price
 * observable, and DetachEvents drops that subscription. Each update is written into the market
 * first. For markets other than shares it then goes through the daily change calculator. Finally
 * the high and low values cascade into superscript-formatted labels. Initialize, Cleanup and
 * Dispose are forwarded to the large chart object created in the constructor, and every setter
 * skips its notification when the value is unchanged, so identical ticks raise no events.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using SOLRIRO.FenvaRex.Endpoints.Market.Enums;
using FenvaRex.Mobile.Core.Commands.MarketDetails.Interfaces;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Market.Interfaces;
using MvvmCross.Commands;
using SOLRIRO.MarketOverview.Application.Factories.Interfaces;
using SOLRIRO.Markets.Contracts.Calculators;

namespace FenvaRex.Mobile.Core.PresentationObjects.Market.Overview;

public class MarketDetailsPO : POBase, IMarketDetailsPO
{
    private readonly IObservable<MarketPrice> _marketPriceObservable;
    private readonly IMarketDetailsChartPO _marketDetailsChartPO;
    private readonly IDailyChangeCalculator _dailyChangeCalculator;
    private IDisposable _marketPriceSubscription;

    private bool _selected;
    private IPriceFormattedDecimal _high;
    private IPriceFormattedDecimal _low;
    private decimal _dailyPriceChange;
    private bool _showChangeDirection;
    private FormattedText _highLabelFormattedText;
    private FormattedText _lowLabelFormattedText;
    private string _dailyPointsChange;

    public MarketDetailsPO(IMarket market,
        IObservable<MarketPrice> marketPriceObservable,
        INavigateToFullscreenChartCommandBuilder navigateToFullscreenChartCommandBuilder,
        IMarketDetailsChartPOFactory marketDetailsChartPOFactory,
        IDailyChangeCalculator dailyChangeCalculator)
    {
        _marketPriceObservable = marketPriceObservable;
        _dailyChangeCalculator = dailyChangeCalculator;

        // The chart object is created once per instance, and its whole lifecycle is driven through
        // this class's Initialize, Cleanup and Dispose.
        _marketDetailsChartPO = marketDetailsChartPOFactory.Create(Enums.Chart.ChartSize.Large, market);
        Market = market;
        // Fixed at construction: for shares the calculator is never called, so DailyPriceChange
        // stays 0 and ShowChangeDirection stays false.
        ShowChange = Market.MarketType != MarketType.Share;
        Title = LocalizationProvider["Overview"];

        // The command carries this object as its data context and tags the call as coming from the
        // market screen.
        OpenFullscreenMarketChartCommand = navigateToFullscreenChartCommandBuilder
            .AttachDataContext(this)
            .AttachInvocationOrigin(ExecutionContextInfrastructure.Enums.InvocationOrigin.Marketscreen)
            .BuildCommand();
    }

    public string Title { get; }

    public bool Selected
    {
        get => _selected;
        set
        {
            if (_selected == value)
                return;

            _selected = value;
            RaisePropertyChanged(() => Selected);
        }
    }

    public IMvxAsyncCommand<bool> OpenFullscreenMarketChartCommand { get; }

    public IMarket Market { get; }

    public bool ShowChange { get; }

    public bool ShowChangeDirection
    {
        get => _showChangeDirection;
        private set
        {
            if (_showChangeDirection == value)
                return;

            _showChangeDirection = value;
            RaisePropertyChanged(() => ShowChangeDirection);
        }
    }

    public decimal DailyPriceChange
    {
        get => _dailyPriceChange;
        private set
        {
            if (_dailyPriceChange == value)
                return;

            _dailyPriceChange = value;
            RaisePropertyChanged(() => DailyPriceChange);
            // The direction flag follows the change, and it is set only after an actual change
            // passes the guard above. For example, a move from 0 to -1.2 shows it and a move from
            // 0.5 to 0 hides it; the initial 0 leaves it false.
            ShowChangeDirection = value != decimal.Zero;
        }
    }

    public FormattedText HighLabelFormattedText
    {
        get => _highLabelFormattedText;
        private set
        {
            if (Equals(_highLabelFormattedText, value))
                return;

            _highLabelFormattedText = value;
            RaisePropertyChanged(() => HighLabelFormattedText);
        }
    }

    public FormattedText LowLabelFormattedText
    {
        get => _lowLabelFormattedText;
        private set
        {
            if (Equals(_lowLabelFormattedText, value))
                return;

            _lowLabelFormattedText = value;
            RaisePropertyChanged(() => LowLabelFormattedText);
        }
    }

    public string DailyPointsChange
    {
        get => _dailyPointsChange;
        private set
        {
            if (string.Equals(_dailyPointsChange, value, StringComparison.Ordinal))
                return;

            _dailyPointsChange = value;
            RaisePropertyChanged(() => DailyPointsChange);
        }
    }

    /// <summary>
    /// Private, but it still raises a change notification, and each distinct value rebuilds
    /// HighLabelFormattedText, which is what views bind to.
    /// </summary>
    private IPriceFormattedDecimal High
    {
        get => _high;
        set
        {
            if (Equals(_high, value))
                return;

            _high = value;
            RaisePropertyChanged(() => High);
            HighLabelFormattedText = _high.GetFormattedTextWithSuperscript();
        }
    }

    /// <summary>
    /// Mirrors High: each distinct value rebuilds LowLabelFormattedText.
    /// </summary>
    private IPriceFormattedDecimal Low
    {
        get => _low;
        set
        {
            if (Equals(_low, value))
                return;

            _low = value;
            RaisePropertyChanged(() => Low);
            LowLabelFormattedText = _low.GetFormattedTextWithSuperscript();
        }
    }

    /// <summary>
    /// Runs on whatever thread the observable emits on, because Rx Subscribe does not switch
    /// threads. The market is updated before the derived values so that it holds the latest price
    /// when their notifications fire.
    /// </summary>
    private void OnMarketPriceUpdated(MarketPrice marketPrice)
    {
        Market.UpdateMarketPrice(marketPrice);

        if (ShowChange)
        {
            var dailyChange = _dailyChangeCalculator.CalculateDailyChange(marketPrice);
            DailyPriceChange = dailyChange.DailyPriceChange;
            DailyPointsChange = dailyChange.DailyPointsChange;
        }

        High = marketPrice.High;
        Low = marketPrice.Low;
    }

    public void Initialize()
    {
        _marketDetailsChartPO.Initialize();
    }

    public override void AttachEvents()
    {
        base.AttachEvents();
        // Disposing any earlier subscription first means a repeated AttachEvents without
        // DetachEvents does not stack duplicate handlers.
        _marketPriceSubscription?.Dispose();
        _marketPriceSubscription = _marketPriceObservable.Subscribe(OnMarketPriceUpdated);
    }

    public override void DetachEvents()
    {
        base.DetachEvents();
        _marketPriceSubscription?.Dispose();
    }

    public void Cleanup()
    {
        _marketDetailsChartPO.Cleanup();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// When disposing is false nothing is released, and only the chart object is disposed here.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (!disposing)
            return;

        _marketDetailsChartPO.Dispose();
    }
}
