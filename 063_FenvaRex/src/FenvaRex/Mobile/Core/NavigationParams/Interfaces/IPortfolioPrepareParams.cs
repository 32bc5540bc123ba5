/*
 * Navigation parameters for the portfolio: which screen opens first and whether open or closed
 * items show.
 */
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.NavigationParams.Enums;

namespace FenvaRex.Mobile.Core.NavigationParams.Interfaces
{
    public interface IPortfolioPrepareParams
    {
        PortfolioScreen InitialScreen { get; }

        PortfolioItemStatus Status { get; }
    }
}
