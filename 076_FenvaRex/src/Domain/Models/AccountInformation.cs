/*
 * Holds one trading account's ids, code, name, status and type, all fixed at construction, plus
 * three flags that can be set later. A single shared Empty instance supplies fixed default values
 * when there is no account.
 */
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Models;

public class AccountInformation : IAccountInformation
{
    public AccountInformation(int clientAccountId,
                              int tradingAccountId,
                              string tradingAccountCode,
                              TradingAccountStatus tradingAccountStatus,
                              AccountType tradingAccountType,
                              string tradingAccountName)
    {
        ClientAccountId = clientAccountId;
        TradingAccountId = tradingAccountId;
        TradingAccountCode = tradingAccountCode;
        TradingAccountStatus = tradingAccountStatus;
        TradingAccountType = tradingAccountType;
        TradingAccountName = tradingAccountName;
    }

    public string TradingAccountName { get; }
    public int ClientAccountId { get; }
    public int TradingAccountId { get; }
    public string TradingAccountCode { get; }
    public TradingAccountStatus TradingAccountStatus { get; }
    public AccountType TradingAccountType { get; }
    /// <summary>
    /// These three flags have setters, unlike the identity properties, so they can change after
    /// construction.
    /// </summary>
    public bool IsMetaTraderUser { get; set; }
    public int AccountOperatorId { get; set; }
    public bool IsMetalsUser { get; set; }

    /// <summary>
    /// All callers share one instance, so setting one of its flags changes it for every holder of
    /// Empty.
    /// </summary>
    public static readonly IAccountInformation Empty = new EmptyAccountInformation();

    /// <summary>
    /// Returns zero ids, an empty code, a null name, Open status and Unknown type. A check on
    /// status alone would therefore see this as an open account.
    /// </summary>
    private class EmptyAccountInformation : IAccountInformation
    {
        public int ClientAccountId => 0;

        public int TradingAccountId => 0;

        public string TradingAccountCode => String.Empty;

        public TradingAccountStatus TradingAccountStatus => TradingAccountStatus.Open;

        public AccountType TradingAccountType => AccountType.Unknown;

        public string TradingAccountName => null;
        public bool   IsMetaTraderUser { get; set; }
        public int    AccountOperatorId { get; set; }
        public bool   IsMetalsUser { get; set; }
    }
}
