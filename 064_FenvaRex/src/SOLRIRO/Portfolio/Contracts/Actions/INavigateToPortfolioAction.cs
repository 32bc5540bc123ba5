/*
 * Guarded navigation action contract parameterised by PortfolioScreen; no extra members.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.NavigationParams.Enums;

namespace SOLRIRO.Portfolio.Contracts.Actions
{
    public interface INavigateToPortfolioAction : IGuardedAction<PortfolioScreen>
    {
    }
}
