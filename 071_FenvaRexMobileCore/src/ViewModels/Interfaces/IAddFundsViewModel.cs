using FenvaRex.Mobile.Core.PresentationObjects.Dashboard;

namespace FenvaRex.Mobile.Core.ViewModels.Interfaces
{
    /// <summary>A view model that shows an add-funds button.</summary>
    public interface IAddFundsViewModel
    {
        AddFundsButtonPO AddFundsButtonPO { get; set; }
    }
}
