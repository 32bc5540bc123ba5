/*
 * A guarded action whose data context is a knockout trade ticket view model and whose parameter is
 * that view model's navigation params.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Trade.Interfaces;

public interface IInitializeKnockoutTradeTicketViewModelAction : IGuardedDataContextAction<IKnockoutTradeTicketViewModel, IKnockoutTradeTicketViewModelParams>
{
}
