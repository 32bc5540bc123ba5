/*
 * Builds async guarded commands whose data context is the client financial overview view model and
 * whose parameter is a funds action type.
 */
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;
using FenvaRex.Mobile.Core.ViewModels.ClientFinancialOverview.Interfaces;

namespace FenvaRex.Mobile.Core.Commands.ClientFinancialOverview.Interfaces
{
    public interface IFundsButtonClickedCommandBuilder : IAsyncGuardedDataContextCommandBuilder<IClientFinancialOverviewViewModel, FundsActionType>
    {
    }
}
