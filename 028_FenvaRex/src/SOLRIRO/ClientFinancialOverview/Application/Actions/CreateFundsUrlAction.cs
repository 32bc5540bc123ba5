/*
 * Routes a funds action type to one of three URL-building actions and returns that action's
 * result. It holds the add, withdraw and transfer actions and passes its own action source to each
 * of them when one is attached. It calls the chosen action through ExecuteGuarded with new
 * parameters that carry no return URL.
 */
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.ClientFinancialOverview.Interfaces;
using FenvaRex.Mobile.Core.Actions.SideMenuServiceActions.Interfaces;
using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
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
            _createAddFundsUrlAction = createAddFundsUrlAction;
            _createWithdrawFundsUrlAction = createWithdrawFundsUrlAction;
            _createTransferFundsUrlAction = createTransferFundsUrlAction;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnActionSourceAttached(ActionSource actionSource)
        {
            // The base runs first, and then the same source is attached to all three inner
            // actions. Whichever action is chosen later therefore runs under this action's source.
            base.OnActionSourceAttached(actionSource);
            _createAddFundsUrlAction.AttachActionSource(actionSource);
            _createWithdrawFundsUrlAction.AttachActionSource(actionSource);
            _createTransferFundsUrlAction.AttachActionSource(actionSource);
        }

        /// <summary>
        /// Add and Withdraw use their own actions, and every other value goes to transfer. The
        /// default FundingUrlParams has a null ReturnUrl, so the base builder appends no returnUrl
        /// query.
        /// </summary>
        protected override Task<string> Execute(FundsActionType parameter, CancellationToken cancellationToken = default) =>
            parameter switch
            {
                FundsActionType.Add => _createAddFundsUrlAction.ExecuteGuarded(new FundingUrlParams(), cancellationToken),
                FundsActionType.Withdraw => _createWithdrawFundsUrlAction.ExecuteGuarded(new FundingUrlParams(), cancellationToken),
                _ => _createTransferFundsUrlAction.ExecuteGuarded(new FundingUrlParams(), cancellationToken)
            };
    }
}
