using System.Runtime.CompilerServices;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Extensions.WebService;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Enums.UILibrary.PageTitles;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.ClientFinancialOverview.Application.Actions.Params;

namespace SOLRIRO.ClientFinancialOverview.Application.Actions
{
    public abstract class CreateFundsUrlActionBase : GuardedResultAction<FundingUrlParams, string>
    {
        private const string Http = "http";
        private const char Quote = '"';
        private const string ReturnUrlQueryKey = "returnUrl";
        private const int NumberOfExpectedPlaceholders = 3;

        private static readonly AccountType[] AccountTypesBlackList;

        private readonly IInterestingItemsRepository _interestingItemsRepository;
        private readonly IUserRepository _userRepository;
        private readonly ICredentialsHolderReadOnly _credentialsHolder;

        protected abstract string InterestingItemsKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected CreateFundsUrlActionBase(IInterestingItemsRepository interestingItemsRepository, 
                                           IUserRepository userRepository, 
                                           ICredentialsHolderReadOnly credentialsHolder)
        {
        }
    }
}
