/*
 * Lets a view model report which portfolio screen shows its results.
 */
using FenvaRex.Mobile.Core.NavigationParams.Enums;

namespace FenvaRex.Mobile.Core.ViewModels.TradeV2.Interfaces
{
    public interface IPortfolioResultsScreen
    {
        PortfolioScreen ResultsScreen { get; }
    }
}
