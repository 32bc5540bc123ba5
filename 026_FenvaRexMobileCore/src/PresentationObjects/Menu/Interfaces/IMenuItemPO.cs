using FenvaRex.Mobile.Core.PresentationObjects.Menu.Interfaces.Base;

namespace FenvaRex.Mobile.Core.PresentationObjects.Menu.Interfaces
{
    /// <summary>A menu row whose current value is read again on refresh.</summary>
    public interface IMenuItemPO : IMenuItemPOBase
    {
        void RefreshCurrentValue();
    }
}
