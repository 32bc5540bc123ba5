/*
 * Supplies account ids: all trading account ids, the current client account id, and a trading
 * account id by AccountType.
 */
using FenvaRex.Domain.Models.Enums;
using System.Collections.Generic;

namespace FenvaRex.Domain.Services.Interfaces;

public interface IUserAccountIdsProvider
{
    IList<int> GetTradingAccountIds();
    int GetCurrentClientAccountId();
    int GetTradingAccountId(AccountType accountType);
}
