/*
 * Withdraw variant of the funds URL builder. All URL logic lives in the base class, and this type
 * only supplies the repository key that names the withdrawal page.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.SideMenuServiceActions.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace SOLRIRO.ClientFinancialOverview.Application.Actions
{
    public class CreateWithdrawFundsUrlAction : CreateFundsUrlActionBase, ICreateWithdrawFundsUrlAction
    {
        public CreateWithdrawFundsUrlAction(IInterestingItemsRepository interestingItemsRepository,
                                            IUserRepository userRepository,
                                            ICredentialsHolderReadOnly credentialsHolder)
            : base(interestingItemsRepository, userRepository, credentialsHolder)
        {
        }

        protected override string InterestingItemsKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        } = Constants.Cfo.WithdrawDefaultPage;
    }
}
