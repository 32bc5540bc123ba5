/*
 * Adds no members to INavigationActionItemsFactory and serves as a distinct type for order
 * details.
 */
namespace FenvaRex.Mobile.Core.Factories.NavigationBarMenus.Interfaces
{
    public interface INavigationActionItemsPortfolioOrderDetailsFactory : INavigationActionItemsFactory
    {
    }
}
