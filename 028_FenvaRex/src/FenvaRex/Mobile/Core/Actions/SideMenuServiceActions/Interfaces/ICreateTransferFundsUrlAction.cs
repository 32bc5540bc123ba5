/*
 * Guarded action that builds a transfer-funds URL string from funding URL parameters.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using SOLRIRO.ClientFinancialOverview.Application.Actions.Params;

namespace FenvaRex.Mobile.Core.Actions.SideMenuServiceActions.Interfaces
{
    public interface ICreateTransferFundsUrlAction : IGuardedResultAction<FundingUrlParams, string>
    {
    }
}
