/*
 * Opens the portfolio at its orders screen by handing the general portfolio navigation action and
 * the Orders screen to the shared base.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.NavigationParams.Enums;
using SOLRIRO.Portfolio.Contracts.Actions;

namespace FenvaRex.Mobile.Core.Actions.Portfolio;

public class NavigateToOrdersAction : NavigateToPortfolioScreenActionBase, INavigateToOrdersAction
{
    /// <summary>
    /// The screen is fixed here, so executing the action always targets Orders.
    /// </summary>
    public NavigateToOrdersAction(INavigateToPortfolioAction navigateToPortfolioAction)
        : base(navigateToPortfolioAction, PortfolioScreen.Orders)
    {
    }
}
