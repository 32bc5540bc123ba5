using MvvmCross.Converters;
using SOLRIRO.Watchlists.Application.PresentationObjects;

namespace SOLRIRO.Watchlists.Application.Converters.QuickTrading;

public class MarketStateToTextStateConverter : MvxValueConverter<QuantityDisplayOptions, int>
{
    public MarketStateToTextStateConverter()
    {
    }
}
