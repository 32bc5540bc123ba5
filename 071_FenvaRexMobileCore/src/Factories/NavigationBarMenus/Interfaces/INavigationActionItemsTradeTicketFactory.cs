/*
 * Marker specialisation of the navigation action items factory.
 */
namespace FenvaRex.Mobile.Core.Factories.NavigationBarMenus.Interfaces
{
    public interface INavigationActionItemsTradeTicketFactory : INavigationActionItemsFactory
    {
    }
}
