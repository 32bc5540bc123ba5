/*
 * Account data for one logon: email, trading accounts with a count of open ones, holders,
 * operators, client accounts, contracts, tokens, regulatory data and restrictions.
 * LinkedClientAccounts holds further instances of the same shape, so the data can nest. Only
 * Contracts and AccountOperators are exposed as read-only lists.
 */
using System.Collections.Generic;

namespace FenvaRex.Domain.Models.Interfaces;

public interface IUserAccountInformation
{
    string LogonUserName { get; }
    string PersonalEmailAddress { get; }

    IList<IAccountInformation> AllTradingAccounts { get; }
    int ActiveAccountsCount { get; }

    bool HasMultipleEmailAddresses { get; }
    FenvaRex.Domain.Interfaces.IAccountHolder AccountHolderWithLegalPartyAvailable { get; }
    int? LegalPartyUniqueReference { get; }
    IList<FenvaRex.Domain.Interfaces.IAccountHolder> AccountHolders { get; }
    IList<IUserAccountInformation> LinkedClientAccounts { get; }
    IReadOnlyList<IAccountOperator> AccountOperators { get; }
    IList<IClientAccount> ClientAccounts { get; }
    IReadOnlyList<FenvaRex.Domain.Models.Contract> Contracts { get; }
    IEnumerable<IClientAccountToken> ClientAccountsTokens { get; }
    IRegulatory Regulatory { get; }
    IList<IRestrictions> Restrictions { get; }
}
