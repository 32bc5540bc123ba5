/*
 * Two MvvmCross value converters turn a market search result into localized text: one gives a
 * message body, the other a title. Each picks a localization key for the result and looks it up
 * through a provider supplied by Inject, so Inject must run before Convert. A result with no key
 * converts to null.
 */
using System.Globalization;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using MvvmCross.Converters;
using SOLRIRO.FenvaRex.Common.Extensions;
using SOLRIRO.Markets.Application.Enums;

namespace SOLRIRO.Markets.Application.Converters;

public class MarketSearchResultToStringMessageConverter : MvxValueConverter<MarketSearchResult, string>,
    IInjector<ILocalizationProvider>
{
    private ILocalizationProvider _localizationProvider;

    public void Inject(ILocalizationProvider service)
    {
        _localizationProvider = service;
    }

    protected override string Convert(MarketSearchResult value, Type targetType, object parameter,
        CultureInfo culture)
    {
        string key = null;

        // Only NotFound has a message; every other result, NotInitialized included, yields null.
        if (value == MarketSearchResult.NotFound)
        {
            key = "NoMarketsFoundMessage";
        }

        return key.IsNullOrEmpty() ? null : _localizationProvider[key];
    }
}

public class MarketSearchResultToStringTitleConverter : MvxValueConverter<MarketSearchResult, string>,
    IInjector<ILocalizationProvider>
{
    ILocalizationProvider _localizationProvider;

    public void Inject(ILocalizationProvider service)
    {
        _localizationProvider = service;
    }

    protected override string Convert(MarketSearchResult value, Type targetType, object parameter,
        CultureInfo culture)
    {
        string key;
        // Three results map to title keys. Any other value falls to the default branch and yields
        // null, so no title is shown.
        switch (value)
        {
            case MarketSearchResult.NotInitializedForPriceAlerts:
                key = "NotInitializedForPriceAlerts";
                break;
            case MarketSearchResult.NotInitialized:
                key = "SearchMarketsMessage";
                break;
            case MarketSearchResult.NotFound:
                key = "NoMarketsFoundTitle";
                break;
            default:
                key = null;
                break;
        }

        // The key is null only in the default branch, which returns null without touching the
        // provider.
        return key.IsNullOrEmpty() ? null : _localizationProvider[key];
    }
}
