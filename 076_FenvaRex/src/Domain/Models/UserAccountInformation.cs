/*
 * Holds the account information for one logon, with each value set once in the constructor and
 * exposed through get-only properties. Two of the lists are wrapped read-only, the tokens default
 * to an empty sequence, and the open-account count is worked out on each read. A shared Empty
 * instance returns empty strings, fresh empty lists, zeros and nulls.
 */
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Interfaces;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

// ReSharper disable once CheckNamespace
namespace FenvaRex.Domain.Models;

public class UserAccountInformation : IUserAccountInformation
{
    /// <summary>
    /// Stores each argument as given; apart from the two read-only wrappings and the token default,
    /// a null argument leaves the matching property null.
    /// </summary>
    public UserAccountInformation(
        string logonUserName,
        string emailAddress,
        bool hasMultipleEmailAddresses,
        int? legalPartyUniqueReference,
        IList<IAccountInformation> tradingAccounts,
        IList<IAccountHolder> accountHolders,
        IList<IUserAccountInformation> linkedClientAccounts,
        IList<IClientAccount> clientAccounts,
        IList<IAccountOperator> accountOperators,
        IList<Contract> contracts,
        IRegulatory regulatory,
        IAccountHolder accountHolderWithLegalPartyAvailable,
        IList<IRestrictions> restrictions,
        IEnumerable<IClientAccountToken> clientAccountsTokens)
    {
        // The ?. turns a null contracts list into a null Contracts property instead of throwing,
        // and AccountOperators below follows the same rule.
        Contracts = contracts?.AsReadOnly();
        LogonUserName = logonUserName;
        PersonalEmailAddress = emailAddress;
        AllTradingAccounts = tradingAccounts;
        HasMultipleEmailAddresses = hasMultipleEmailAddresses;
        LegalPartyUniqueReference = legalPartyUniqueReference;
        AccountHolders = accountHolders;
        AccountHolderWithLegalPartyAvailable = accountHolderWithLegalPartyAvailable;
        ClientAccounts = clientAccounts;
        AccountOperators = accountOperators?.AsReadOnly();
        LinkedClientAccounts = linkedClientAccounts;
        Regulatory = regulatory;
        Restrictions = restrictions;
        // Tokens are never null: a null argument becomes an empty sequence, so enumerating
        // ClientAccountsTokens needs no null check.
        ClientAccountsTokens = clientAccountsTokens ?? Enumerable.Empty<IClientAccountToken>();
    }

    public IReadOnlyList<IAccountOperator> AccountOperators { get; }
    public string LogonUserName { get; }
    public string PersonalEmailAddress { get; }
    public IReadOnlyList<Contract> Contracts { get; }
    public IList<IAccountInformation> AllTradingAccounts { get; }
    public IList<IClientAccount> ClientAccounts { get; }
    public IEnumerable<IClientAccountToken> ClientAccountsTokens { get; }

    /// <summary>
    /// Counts the trading accounts whose status is Open, again on every read. With three accounts,
    /// two Open and one Closed, it returns 2; a null list gives 0.
    /// </summary>
    public int ActiveAccountsCount => AllTradingAccounts?.Count(
            e => e.TradingAccountStatus == TradingAccountStatus.Open)
        ?? 0;

    public bool HasMultipleEmailAddresses { get; }
    public IAccountHolder AccountHolderWithLegalPartyAvailable { get; }
    public int? LegalPartyUniqueReference { get; }
    public IList<IUserAccountInformation> LinkedClientAccounts { get; }

    public IRegulatory Regulatory { get; }
    public IList<IAccountHolder> AccountHolders { get; }

    /// <summary>
    /// One shared instance of the private empty type; because it is static readonly, every caller
    /// gets the same object.
    /// </summary>
    public static readonly IUserAccountInformation Empty = new EmptyUserAccountInformation();

    public IList<IRestrictions> Restrictions { get; }

    private class EmptyUserAccountInformation : IUserAccountInformation
    {
        public int ClientAccountId => 0;
        public int AccountOperatorId => 0;
        public bool IsMetaTraderClient { get; set; }
        public string LogonUserName => string.Empty;
        public string PersonalEmailAddress => string.Empty;
        public int CultureId => 0;
        public string ClientAccountCurrency => string.Empty;
        public ClientType ClientType => ClientType.Undefined;
        /// <summary>
        /// Each read builds a new empty list, so items added to it are lost and one caller cannot
        /// change what another sees.
        /// </summary>
        public IList<IAccountInformation> AllTradingAccounts => new List<IAccountInformation>();
        public int ActiveAccountsCount => 0;
        public bool HasMultipleEmailAddresses => false;
        public bool IsNfaEnabledClient => false;
        public IAccountHolder AccountHolderWithLegalPartyAvailable => null;
        public bool? IsFifo => null;
        public long? DaysUntilExpiryForDemo => null;
        public int? LegalPartyUniqueReference => null;

        public bool Is2FAEnabledAO => false;
        public bool IsDMAClient => false;
        public bool IsCashEquityClient => false;
        public IList<IAccountHolder> AccountHolders => new List<IAccountHolder>();
        public IList<IUserAccountInformation> LinkedClientAccounts => new List<IUserAccountInformation>();
        public IReadOnlyList<IAccountOperator> AccountOperators => new List<IAccountOperator>();
        public IList<IClientAccount> ClientAccounts => new List<IClientAccount>();
        public IReadOnlyList<Contract> Contracts => new List<Contract>();
        public IEnumerable<IClientAccountToken> ClientAccountsTokens => Enumerable.Empty<IClientAccountToken>();
        public Contract Contract => default;
        /// <summary>
        /// IRegulatory is an interface, so default here is null.
        /// </summary>
        public IRegulatory Regulatory => default;
        public IList<IRestrictions> Restrictions => new List<IRestrictions>();
        public AccountType AccountType => AccountType.Unknown;
        public bool IsHedgeAllowed => false;
    }
}
