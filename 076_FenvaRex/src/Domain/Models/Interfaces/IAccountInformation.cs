/*
 * One trading account under a client account: its ids, code, name, status and type are read-only,
 * while the MetaTrader, metals and operator id fields can be set.
 */
using FenvaRex.Domain.Models.Enums;

namespace FenvaRex.Domain.Models.Interfaces;

public interface IAccountInformation
{
    int ClientAccountId { get; }
    int TradingAccountId { get; }
    string TradingAccountCode { get; }
    TradingAccountStatus TradingAccountStatus { get; }
    AccountType TradingAccountType { get; }
    string TradingAccountName { get; }
    bool IsMetaTraderUser { get; set; }
    int AccountOperatorId { get; set; }
    bool IsMetalsUser { get; set; }
}
