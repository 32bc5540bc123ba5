/*
 * Guarded action that takes a funds action type and returns a URL string.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;

namespace FenvaRex.Mobile.Core.Actions.ClientFinancialOverview.Interfaces
{
    public interface ICreateFundsUrlAction : IGuardedResultAction<FundsActionType, string>
    {
    }
}
