/*
 * A guarded action with an associated-positions data context that takes NFA user transaction
 * properties as its parameter.
 */
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Trade.Interfaces;

public interface ICheckPositionsForNfaUserContextAction : IGuardedDataContextAction<IAssociatedPositionsPO, INfaUserTransactionProperties>
{
}
