/*
 * A parameterless guarded action whose data context is a knockout trade ticket view model.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Knockouts.Interfaces
{
    public interface ILoadPairedMarketAction : IGuardedDataContextAction<IKnockoutTradeTicketViewModel>
    {
    }
}
