using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace FenvaRex.Mobile.Core.PresentationObjects.Dashboard
{
    /// <summary>The add-funds button a trade ticket shows (bound by the view; set by the ticket's add-funds initialisation).</summary>
    public class AddFundsButtonPO : POBase
    {
    }
}
