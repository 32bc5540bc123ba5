using System;
using System.Globalization;
using FenvaRex.Domain.Extensions;
using FenvaRex.Mobile.Core.Enums.UILibrary.States.Common;
using MvvmCross.Converters;
using SOLRIRO.Watchlists.Application.PresentationObjects;

namespace SOLRIRO.Watchlists.Application.Converters.QuickTrading;

/// <summary>The state of the quick trade quantity text: disabled while the market takes no trades, enabled with a
/// quantity, normal (the placeholder) without one.</summary>
public class MarketStateToTextStateConverter : MvxValueConverter<QuantityDisplayOptions, int>
{
    public MarketStateToTextStateConverter()
    {
    }

    protected override int Convert(QuantityDisplayOptions value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is null || !value.MarketStatusSummary.IsTradeableMarket())
        {
            return (int)ControlState.Disabled;
        }

        return (int)(value.HasValue ? ControlState.Enabled : ControlState.Normal);
    }
}
