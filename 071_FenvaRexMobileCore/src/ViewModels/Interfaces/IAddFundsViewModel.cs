/*
 * Exposes a settable presentation object for an add-funds button.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Dashboard;

namespace FenvaRex.Mobile.Core.ViewModels.Interfaces
{
    public interface IAddFundsViewModel
    {
        AddFundsButtonPO AddFundsButtonPO { get; set; }
    }
}
