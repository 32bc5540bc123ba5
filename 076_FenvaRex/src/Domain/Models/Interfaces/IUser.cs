/*
 * Describes the signed-in user: logon and session identity, the selected client and trading
 * accounts, the account information behind them, roles and client settings. Authenticate takes a
 * username, a session id and a logged-from-session flag. FillWithAccountDetails takes the
 * logged-in account information with product flags, a venue and an optional target client account.
 * SwitchClientAccountTo changes the selected client account, and Logout returns a bool.
 */
using System;
using System.Collections.Generic;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.User.Contracts.Models;

// ReSharper disable once CheckNamespace
namespace FenvaRex.Domain.Models.Interfaces;

public interface IUser
{
    string Username { get; }
    string LogonUsername { get; }
    string SessionId { get; }
    bool IsAuthenticated { get; }
    bool IsLoggedFromSessionId { get; }
    int SelectedTradingAccountId { get; }

    /// <summary>
    ///     use this API to get TA of currently selected trading account id
    /// </summary>
    IAccountInformation CurrentTradingAccount { get; }

    /// <summary>
    ///     this API will get all TAs for currently selected client account id
    /// </summary>
    IList<IAccountInformation> TradingAccountsForCurrentlySelectedClientAccount { get; }

    IUserAccountInformation AccountInformation { get; }
    IUserAccountInformation LoggedInAccountInformation { get; }
    AccountType AccountType { get; }

    /// <summary>
    /// Obsolete, so reading it gives a compiler warning; IUserRoles offers IsNfaUser, IsDMAUser and
    /// IsCashEquityUser for the same questions.
    /// </summary>
    [Obsolete("Use Roles property instead")]
    bool IsNfaUser { get; }

    [Obsolete("Use Roles property instead")]
    bool IsDMAUser { get; }

    bool IsAccountInOldStructureSelected { get; }
    int CurrentClientAccountId { get; }
    string TokenForCurrentClientAccountId { get; }

    IRestrictions CurrentRestrictions { get; }
    string CurrentTradingAccountCode { get; }
    bool HasManyClientAccounts { get; }

    [Obsolete("Use Roles property instead")]
    bool IsCashEquityUser { get; }

    IClientAccount CurrentClientAccount { get; }

    bool IsNewStructureAccount { get; }

    IUserRoles Roles { get; }
    int CultureId { get; }

    string ClientAccountCurrency { get; }
    ClientType ClientType { get; }
    bool Is2FAEnabledAO { get; }

    IClientAccount GetClientAccountById(int clientAccountId);

    void SwitchClientAccountTo(int? targetClientAccountId);
    void Authenticate(string username, string sessionId, bool isLoggedFromSessionId);

    /// <summary>
    /// VenueType tells Default apart from MT5, and targetClientAccountId may be left out, in which
    /// case it is null.
    /// </summary>
    void FillWithAccountDetails(IUserAccountInformation loggedInAccountInformation,
        bool isObsaToTradingAppUser,
        bool isDigitalGoldUser,
        VenueType venueType,
        int? targetClientAccountId = null);

    bool Logout();

    /// <summary>
    /// Looks up a trading account id by AccountType, the same query that IUserAccountIdsProvider
    /// offers.
    /// </summary>
    int GetTradingAccountId(AccountType accountType);

    Contract Contract { get; }
}
