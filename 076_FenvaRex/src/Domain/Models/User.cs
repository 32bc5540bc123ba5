using System;
using System.Collections.Generic;
using System.Linq;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using NLog;
using SOLRIRO.FenvaRex.Common.Exceptions;
using SOLRIRO.User.Contracts.Models;

namespace FenvaRex.Domain.Models
{
    /// <summary>
    ///     Represents a user of the application.
    /// </summary>
    public class User : IUser
    {
        private bool _isDigitalGoldUser;
        private bool _isObsatoTradingUser;
        private VenueType _venueType;

        public static readonly IUser Empty = new EmptyUser();
        private static readonly Logger AnotarLogger = LogManager.GetLogger("FenvaRex.Domain.Models.User");

        /// <summary>
        ///     Gets or sets the username.
        /// </summary>
        /// <value>
        ///     The username.
        /// </value>
        public string Username { get; private set; }

        /// <summary>
        /// Login username should be used against the AO Api Calls instead of Username
        /// </summary>
        public string LogonUsername
        {
            get
            {
                if (IsNewStructureAccount)
                    return Username;

                var linkedAccountInOldStructure =
                    LoggedInAccountInformation?.LinkedClientAccounts
                    ?.FirstOrDefault(x => x.ClientAccounts.Any(c => c.ClientAccountId == CurrentClientAccountId));
                return linkedAccountInOldStructure?.LogonUserName ?? Username;
            }
        }

        /// <summary>
        /// Account type that has selected
        /// </summary>
        public AccountType AccountType
        {
            get
            {
                bool hasCfd = HasAccount(AccountType.ContractForDifference);
                bool hasSpreadbet = HasAccount(AccountType.SpreadBetting);

                if (hasCfd && hasSpreadbet)
                    return AccountType.Binary;
                if (hasCfd)
                    return AccountType.ContractForDifference;
                if (hasSpreadbet)
                    return AccountType.SpreadBetting;
                if (HasAccount(AccountType.CashEquity))
                    return AccountType.CashEquity;

                return AccountType.Unknown;
            }
        }

        /// <summary>
        ///     Gets or sets the session id.
        /// </summary>
        /// <value>
        ///     The session id.
        /// </value>
        public string SessionId { get; private set; }

        /// <summary>
        ///     Gets the user authentication.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is authenticated; otherwise, <c>false</c>.
        /// </value>
        public bool IsAuthenticated => CheckIsAuthenticated();

        /// <summary>
        /// Indicates if the user was logged (invoked api call to validate) by sessionId directly (without username and password).
        /// </summary>
        public bool IsLoggedFromSessionId { get; private set; }

        /// <summary>
        /// Gets the account information (linked client accounts and client accounts for current username).
        /// </summary>
        /// <value>
        /// The account information.
        /// </value>
        public IUserAccountInformation LoggedInAccountInformation { get; private set; }

        /// <summary>
        /// Returns all trading accounts linked to the currently selected client account.
        /// If the current user is an old structure user, trading accounts found in both places are returned.
        /// </summary>
        public IList<IAccountInformation> TradingAccountsForCurrentlySelectedClientAccount
        {
            get
            {
                var tradingAccounts = LoggedInAccountInformation.AllTradingAccounts;
                var linkedClientAccountsTradingAccounts = LoggedInAccountInformation.LinkedClientAccounts
                    ?.SelectMany(s => s.AllTradingAccounts).ToList();
                if (linkedClientAccountsTradingAccounts != null && linkedClientAccountsTradingAccounts.Any())
                {
                    tradingAccounts = tradingAccounts.Concat(linkedClientAccountsTradingAccounts).ToList();
                }

                return tradingAccounts
                    .Where(m => m.TradingAccountStatus == TradingAccountStatus.Open && m.ClientAccountId == CurrentClientAccountId)
                    .ToList();
            }
        }

        /// <summary>
        /// Gets account information for the account that is currently logged in.
        /// If the user has logged in with an old structure account, that account is returned.
        /// Otherwise, it returns the logged in user's information.
        /// </summary>
        public IUserAccountInformation AccountInformation => GetCurrentAccountInformation();

        /// <summary>
        /// Gets the first trading account of the currently selected client account.
        /// </summary>
        public IAccountInformation CurrentTradingAccount => TradingAccountsForCurrentlySelectedClientAccount.First();

        /// <summary>
        /// Gets the first trading account Id of the currently selected client account.
        /// </summary>
        public int SelectedTradingAccountId => TradingAccountsForCurrentlySelectedClientAccount.First().TradingAccountId;

        /// <summary>
        /// Current account code upper case
        /// </summary>
        public string CurrentTradingAccountCode => CurrentTradingAccount.TradingAccountCode.ToUpper();

        public bool HasManyClientAccounts
        {
            get
            {
                var account = LoggedInAccountInformation;
                return account.LinkedClientAccounts.Count > 1 || account.ClientAccounts.Count > 1;
            }
        }

        public bool IsNfaUser => Roles.IsNfaUser;

        public bool IsDMAUser => Roles.IsDMAUser;

        public bool IsAccountInOldStructureSelected => LoggedInAccountInformation != AccountInformation;

        public bool IsCashEquityUser => Roles.IsCashEquityUser;

        public IUserRoles Roles
        {
            get
            {
                try
                {
                    var isNfaUser = AccountOperatorForCurrentClientAccount.IsNFAEnabledClient;
                    var isDmaUser = AccountOperatorForCurrentClientAccount.IsDMAClient;
                    var hasCashEquityAccount = TradingAccountsForCurrentlySelectedClientAccount.Any(account => account.TradingAccountType == AccountType.CashEquity);
                    var hasCryptoAccount = TradingAccountsForCurrentlySelectedClientAccount.Any(account => account.TradingAccountType == AccountType.Crypto);

                    var isMetatrader2User = CurrentClientAccount.IsMetaTrader;
                    var isMetatrader5User = _venueType == VenueType.MT5;

                    var hasMetalsAccount = TradingAccountsForCurrentlySelectedClientAccount.Any(account =>
                        account.AccountOperatorId == AccountOperatorForCurrentClientAccount.AccountOperatorId &&
                        account.IsMetalsUser);

                    return UserRoles.Create(isNfaUser, isMetatrader2User, isDmaUser, hasCashEquityAccount, hasCryptoAccount, _isDigitalGoldUser, _isObsatoTradingUser, isMetatrader5User, hasMetalsAccount);
                }
                catch (Exception ex)
                {
                    AnotarLogger.DebugException("Method: 'IUserRoles get_Roles()'. Line: ~168. " + ex.Message, ex);
                    return UserRoles.WithUnknownState();
                }
            }
        }

        /// <summary>
        /// Represents the culture id of the current client account
        /// </summary>
        public int CultureId => CurrentClientAccount.CultureId;

        /// <summary>
        /// Account id for the selected account
        /// </summary>
        public int CurrentClientAccountId { get; private set; }

        /// <summary>
        /// Token for current account
        /// </summary>
        public string TokenForCurrentClientAccountId
        {
            get
            {
                var clientAccountToken = AccountInformation.ClientAccountsTokens.FirstOrDefault(x => x.ClientAccountId == CurrentClientAccountId);
                return clientAccountToken == null ? string.Empty : clientAccountToken.Token;
            }
        }

        public ClientType ClientType => (ClientType)(int)CurrentClientAccount.ClientTypeId;

        public IRestrictions CurrentRestrictions => AccountInformation?.Restrictions?.FirstOrDefault(z => z.ClientAccountId == CurrentClientAccountId);

        /// <summary>
        /// Indicates if the current user is a new structure user. New structure user has no linked accounts.
        /// </summary>
        public bool IsNewStructureAccount => LoggedInAccountInformation?.LinkedClientAccounts?.Count == 0;

        /// <summary>
        /// Gets account with account information that is linked to the current client account
        /// </summary>
        public IClientAccount CurrentClientAccount => AccountInformation.ClientAccounts
            .FirstOrDefault(c => c.ClientAccountId == CurrentTradingAccount.ClientAccountId);

        [Obsolete("Use ICurrencyRepository.FindAccountCurrency() instead.")]
        public string ClientAccountCurrency => CurrentClientAccount.ClientAccountCurrency;

        public Contract Contract => AccountInformation.Contracts.FirstOrDefault(v => v.ContractId == CurrentClientAccount.ContractId);

        public bool Is2FAEnabledAO => AccountOperatorForCurrentClientAccount.Is2FAEnabledAo;

        private IAccountOperator AccountOperatorForCurrentClientAccount => AccountInformation.AccountOperators.FirstOrDefault(c => c.AccountOperatorId == CurrentClientAccount.AccountOperatorId);

        public void Authenticate(string username, string sessionId, bool isLoggedFromSessionId)
        {
            Username = username;
            SessionId = sessionId;
            IsLoggedFromSessionId = isLoggedFromSessionId;
        }

        /// <summary>
        /// Fills the current user with a full user account details and marks the current instance as authenticated. 
        /// </summary>
        /// <param name="loggedInAccountInformation">The details to fill the user with</param>
        /// <param name="isObsaToTradingAppUser">indicates of the user is a ObsaTo edge user</param>
        /// <param name="isDigitalGoldUser">indicates of the user is a digital gold user</param>
        /// <param name="venueType">indicates which venue this user should be tagged with</param>
        /// <param name="targetClientAccountId">Indicates which client account the user should be in when the function returns</param>
        /// <exception cref="CiException">When the user state is not valid prior to running this method</exception>
        public void FillWithAccountDetails(
            IUserAccountInformation loggedInAccountInformation,
            bool isObsaToTradingAppUser,
            bool isDigitalGoldUser,
            VenueType venueType,
            int? targetClientAccountId = default)
        {
            if (!IsAuthenticated)
                throw CiException<InvalidOperationException>.WithMessage($"{nameof(User)} instance should be authenticated before filling account details.");

            LoggedInAccountInformation = loggedInAccountInformation;
            SwitchClientAccountTo(targetClientAccountId);
            _isObsatoTradingUser = isObsaToTradingAppUser;
            _isDigitalGoldUser = isDigitalGoldUser;
            _venueType = venueType;
        }

        public bool Logout()
        {
            IsLoggedFromSessionId = false;
            Username = null;
            SessionId = null;

            return true;
        }

        /// <summary>
        /// Returns a client account by Id from list of linked client accounts and client accounts for
        /// current login username.
        /// </summary>
        /// <param name="clientAccountId">Client account Id</param>
        public IClientAccount GetClientAccountById(int clientAccountId)
        {
            IClientAccount clientAccount = null;

            if (!IsNewStructureAccount)
            {
                clientAccount = LoggedInAccountInformation.LinkedClientAccounts
                .SelectMany(x => x.ClientAccounts)
                .FirstOrDefault(x => x.ClientAccountId == clientAccountId);
            }

            return clientAccount ?? LoggedInAccountInformation.ClientAccounts
                .FirstOrDefault(c => c.ClientAccountId == clientAccountId);
        }

        public int GetTradingAccountId(AccountType accountType)
        {
            var tradingAccounts = TradingAccountsForCurrentlySelectedClientAccount
                .Where(ta => ta.TradingAccountType == accountType).ToList();

            IAccountInformation tradingAccount = null;
            if (tradingAccounts.Count > 1)
            {
                tradingAccount =
                    tradingAccounts.FirstOrDefault(ta => ta.TradingAccountCode == CurrentTradingAccount.TradingAccountCode);
            }

            tradingAccount ??= tradingAccounts.First();

            return tradingAccount.TradingAccountId;
        }

        /// <summary>
        /// Get account information for logged in user's currently open account.
        /// Returns old structure account info if the currently open account is an old structure account.
        /// Otherwise, it returns the logged in user's account information.
        /// </summary>
        public IUserAccountInformation GetCurrentAccountInformation()
        {
            if (IsCurrentAccountInOldStructure(out var userAccountInformation))
                return userAccountInformation;

            return LoggedInAccountInformation;
        }

        /// <summary>
        /// Switches user's current client account to <paramref name="targetClientAccountId"/> if passed in.
        /// Otherwise, switches to the first account in the list of client accounts found in
        /// <see cref="LoggedInAccountInformation"/> and linked accounts.
        /// If <paramref name="targetClientAccountId"/> is not found on the list, takes the first account as well.
        /// </summary>
        /// <param name="targetClientAccountId">Target client account id to switch to. If null, switches to the first client account in loggedIn user and linked accounts</param>
        public void SwitchClientAccountTo(int? targetClientAccountId)
        {
            IClientAccount clientAccount;

            if (targetClientAccountId.HasValue)
            {
                clientAccount = GetClientAccountById(targetClientAccountId.Value);
            }
            else
            {
                clientAccount = GetFirstClientAccount();
            }

            clientAccount ??= GetFirstClientAccount();

            CurrentClientAccountId = clientAccount.ClientAccountId;

            IClientAccount GetFirstClientAccount()
            {
                IClientAccount clientAccount = null;
                if (!IsNewStructureAccount)
                {
                    clientAccount = LoggedInAccountInformation.LinkedClientAccounts
                    .SelectMany(x => x.ClientAccounts)
                    .FirstOrDefault();
                }

                return clientAccount ??= LoggedInAccountInformation.ClientAccounts.FirstOrDefault();
            }
        }

        /// <summary>
        ///     Gets a value indicating whether this instance is authenticated.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is authenticated; otherwise, <c>false</c>.
        /// </value>
        private bool CheckIsAuthenticated()
        {
            if (IsLoggedFromSessionId) return true;

            return !string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(SessionId);
        }

        /// <summary>
        /// Checks if the user has a trading account of the account type.
        /// </summary>
        /// <param name="accountType">Account type.</param>
        private bool HasAccount(AccountType accountType)
        {
            return TradingAccountsForCurrentlySelectedClientAccount.Any(x => x.TradingAccountType == accountType);
        }

        /// <summary>
        /// Indicates if the user is logged in under a linked account with an old structure username
        /// instead of the logged in user's username.
        /// Sets <paramref name="userAccountInformation"/> to the
        /// account that the user is currently in (old structure account).
        /// Otherwise, it is set to null.
        /// </summary>
        /// <param name="userAccountInformation">
        /// Outputs old structure account information if the user is an old structure user currently in the linked account.
        /// Otherwise, it outputs null.
        /// </param>
        private bool IsCurrentAccountInOldStructure(out IUserAccountInformation userAccountInformation)
        {
            if (IsNewStructureAccount)
            {
                userAccountInformation = null;

                return false;
            }

            userAccountInformation = LoggedInAccountInformation?.LinkedClientAccounts
                .FirstOrDefault(a => a.ClientAccounts.Any(x => x.ClientAccountId == CurrentClientAccountId));

            return userAccountInformation != null;
        }

        private class EmptyUser : IUser
        {
            public string Username => string.Empty;
            public string LogonUsername => string.Empty;
            public string Password => string.Empty;
            public string SessionId => string.Empty;
            public bool IsAuthenticated => false;
            public bool IsLoggedFromSessionId => false;
            public int SelectedTradingAccountId { get; }
            public IUserAccountInformation LoggedInAccountInformation { get; } = UserAccountInformation.Empty;
            public IAccountInformation CurrentTradingAccount => global::FenvaRex.Domain.Models.AccountInformation.Empty;
            public IList<IAccountInformation> TradingAccountsForCurrentlySelectedClientAccount => new List<IAccountInformation>();

            public IUserAccountInformation AccountInformation => UserAccountInformation.Empty;

            public AccountType AccountType { get; }
            public bool IsNfaUser => false;
            public bool IsMetaTraderUser { get; set; }
            public bool IsDMAUser => false;
            public bool IsAccountInOldStructureSelected => false;
            public IRestrictions CurrentRestrictions => null;
            public string CurrentTradingAccountCode { get; }
            public bool HasManyClientAccounts { get; }
            public bool IsCashEquityUser { get; }
            public IClientAccount CurrentClientAccount { get; }

            public int CurrentClientAccountId => 0;

            public string TokenForCurrentClientAccountId => string.Empty;

            public bool IsNewStructureAccount => false;

            public IUserRoles Roles { get; }
            public int CultureId { get; }

            public string ClientAccountCurrency { get; }

            public ClientType ClientType { get; }

            public bool Is2FAEnabledAO { get; }

            public Contract Contract { get; }

            public void SwitchClientAccountTo(int? targetClientAccountId) { }
            public IClientAccount GetClientAccountById(int clientAccountId) => null;
            public void Authenticate(string username, string sessionId, bool isLoggedFromSessionId) { }
            public void FillWithAccountDetails(IUserAccountInformation loggedInAccountInformation, bool isObsaToTradingAppUser, bool isDigitalGoldUser, VenueType venueType, int? targetClientAccountId = default) { }
            public bool Logout() => false;
            public int GetTradingAccountId(AccountType accountType) => 0;
        }
    }
}
