/*
 * Navigation parameters that choose which portfolio screen opens first and whether it lists open
 * or closed items; status defaults to Open.
 */
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.NavigationParams.Enums;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;

namespace FenvaRex.Mobile.Core.NavigationParams
{
    public class PortfolioPrepareParams : IPortfolioPrepareParams
    {
        public PortfolioPrepareParams(PortfolioScreen screen, PortfolioItemStatus status = PortfolioItemStatus.Open)
        {
            InitialScreen = screen;
            Status = status;
        }

        /// <summary>
        /// Each of these static properties builds a new instance on every access rather than
        /// returning a shared one.
        /// </summary>
        public static PortfolioPrepareParams OpenPositions
            => new PortfolioPrepareParams(PortfolioScreen.OpenPositions);

        public static PortfolioPrepareParams OpenOrders
            => new PortfolioPrepareParams(PortfolioScreen.OpenOrders);

        /// <summary>
        /// Closed positions reuse the OpenPositions screen value and differ only by the Closed
        /// status. ClosedOrders likewise reuses OpenOrders.
        /// </summary>
        public static PortfolioPrepareParams ClosedPositions
            => new PortfolioPrepareParams(PortfolioScreen.OpenPositions, PortfolioItemStatus.Closed);

        public static PortfolioPrepareParams ClosedOrders
            => new PortfolioPrepareParams(PortfolioScreen.OpenOrders, PortfolioItemStatus.Closed);

        public PortfolioScreen InitialScreen { get; }
        public PortfolioItemStatus Status { get; }
    }
}
