/*
 * Menu item that can re-read and refresh the value it displays when asked.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Menu.Interfaces.Base;

namespace FenvaRex.Mobile.Core.PresentationObjects.Menu.Interfaces
{
    public interface IMenuItemPO : IMenuItemPOBase
    {
        void RefreshCurrentValue();
    }
}
