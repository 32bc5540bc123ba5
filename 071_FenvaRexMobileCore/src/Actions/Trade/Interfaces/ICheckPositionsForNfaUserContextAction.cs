using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Trade.Interfaces;

/// <summary>Checks the NFA user's positions for a transaction; its data context is the associated positions presentation object.</summary>
public interface ICheckPositionsForNfaUserContextAction : IGuardedDataContextAction<IAssociatedPositionsPO, INfaUserTransactionProperties>
{
}
