/*
 * MvvmCross value converter that maps whether a market is on a watchlist to an Android image asset
 * name: true gives the solid star asset and false gives the outlined one.
 */
using System;
using System.Globalization;
using MvvmCross.Converters;

namespace SOLRIRO.Watchlists.Application.Converters;

public class IsMarketAddedToWatchlistDroidAssetConverter : MvxValueConverter<bool, string>
{
    private const string OnWatchlistImage = "Favourite_Star_Solid";
    private const string OutOfWatchlistImage = "Favourite_Star_Line";

    protected override string Convert(bool value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value)
        {
            return OnWatchlistImage;
        }
        
        return OutOfWatchlistImage;
    }
}
