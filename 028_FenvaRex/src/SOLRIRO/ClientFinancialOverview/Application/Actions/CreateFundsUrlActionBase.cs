/*
 * Builds a funding page URL from configuration and the current user. Each subclass names the
 * repository key of its page. Execute reads that page and strips surrounding quotes, then prefixes
 * the mobile host when the page is not absolute. It fills exactly three numbered placeholders with
 * the escaped username, the escaped session id and the current client account id, and can append
 * an escaped returnUrl query. It returns null when no page is configured or the user's account
 * type is Unknown.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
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

        private const string HostKey = "mobileHostName";

        private static readonly AccountType[] AccountTypesBlackList = { AccountType.Unknown };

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
            _interestingItemsRepository = interestingItemsRepository;
            _userRepository = userRepository;
            _credentialsHolder = credentialsHolder;
        }

        protected override Task<string> Execute(FundingUrlParams parameter, CancellationToken cancellationToken = default)
        {
            var user = _userRepository.GetUser();
            var page = _interestingItemsRepository.GetItem(InterestingItemsKey)?.Trim(Quote);
            if (string.IsNullOrEmpty(page) || AccountTypesBlackList.Contains(user.AccountType))
                return Task.FromResult<string>(null);

            // The check ignores case, so both http and https pages are used as they are. For any
            // other page, the host is prepended with its trailing slashes removed: host "h/" and
            // page "/p" give "h/p". If the host key is missing, the page stays relative.
            if (!page.StartsWith(Http, StringComparison.OrdinalIgnoreCase))
                page = _interestingItemsRepository.GetItem(HostKey)?.TrimEnd('/') + page;
            // Formatting runs only when there are exactly three placeholders, and any other count
            // leaves the braces in place. For example, "?u={0}&s={1}&a={2}" receives the username,
            // the session id and the account id in that order.
            if (Regex.Matches(page, @"\{\d+\}").Count == NumberOfExpectedPlaceholders)
                page = string.Format(page, Uri.EscapeDataString(_credentialsHolder.Username ?? string.Empty),
                    Uri.EscapeDataString(_credentialsHolder.SessionId ?? string.Empty), user.CurrentClientAccountId);
            // The join character depends on whether a query already exists. "a?x=1" becomes
            // "a?x=1&returnUrl=…", while "a" becomes "a?returnUrl=…".
            if (!string.IsNullOrEmpty(parameter?.ReturnUrl))
                page += (page.Contains('?') ? "&" : "?") + ReturnUrlQueryKey + "=" + Uri.EscapeDataString(parameter.ReturnUrl);
            return Task.FromResult(page);
        }
    }
}
