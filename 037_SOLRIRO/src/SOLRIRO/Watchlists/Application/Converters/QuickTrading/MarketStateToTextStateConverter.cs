/*
 * Turns quantity display options into a control state, returned as an int for binding. Null
 * options, or a market status of phone-only, suspended or closed, give Disabled. Otherwise,
 * options that have a value give Enabled and options without one give Normal.
 */
using System;
using System.Globalization;
using FenvaRex.Domain.Enums;
using FenvaRex.Mobile.Core.Enums.UILibrary.States.Common;
using MvvmCross.Converters;
using SOLRIRO.Watchlists.Application.PresentationObjects;

namespace SOLRIRO.Watchlists.Application.Converters.QuickTrading;

public class MarketStateToTextStateConverter : MvxValueConverter<QuantityDisplayOptions, int>
{
    public MarketStateToTextStateConverter()
    {
    }

    protected override int Convert(QuantityDisplayOptions value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is null || value.MarketStatusSummary is MarketStatusSummary.PhoneOnly or MarketStatusSummary.Suspended or MarketStatusSummary.Closed)
        {
            return (int)ControlState.Disabled;
        }

        return (int)(value.HasValue ? ControlState.Enabled : ControlState.Normal);
    }
}
