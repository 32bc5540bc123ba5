using System.Runtime.CompilerServices;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.ClientFinancialOverview.Interfaces;
using FenvaRex.Mobile.Core.Actions.SideMenuServiceActions.Interfaces;
using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Target.World.FenvaRexMobileAppLoggingService.Enums;
using FenvaRex.Target.World.FenvaRexMobileAppLoggingService;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.ClientFinancialOverview.Application.Actions.Params;

namespace SOLRIRO.ClientFinancialOverview.Application.Actions
{
    public class CreateFundsUrlAction : GuardedResultAction<FundsActionType, string>, ICreateFundsUrlAction
    {
        private readonly ICreateAddFundsUrlAction _createAddFundsUrlAction;
        private readonly ICreateWithdrawFundsUrlAction _createWithdrawFundsUrlAction;
        private readonly ICreateTransferFundsUrlAction _createTransferFundsUrlAction;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CreateFundsUrlAction(ICreateAddFundsUrlAction createAddFundsUrlAction,
                                    ICreateWithdrawFundsUrlAction createWithdrawFundsUrlAction,
                                    ICreateTransferFundsUrlAction createTransferFundsUrlAction)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnActionSourceAttached(ActionSource actionSource)
        {
        }
    }
}
