/*
 * Maps each AccountType to an upper-case text code, in a long form and a short form. The two forms
 * differ only for SpreadBetting, which gives "SPREAD BET" against "SB".
 */
using FenvaRex.Domain.Models.Enums;

namespace FenvaRex.Domain.Adapter.Extensions;

public static class AccountTypeExtensions
{
    /// <summary>
    /// Cash, Crypto, All, Binary and FX use their own enum name, upper-cased, so Cash gives "CASH"
    /// and FX stays "FX". The other three arms return fixed strings. There is no default arm, so a
    /// value not listed makes the switch expression throw SwitchExpressionException.
    /// </summary>
    public static string ToAccountTypeValue(this AccountType accountType)
    {
        return (accountType switch
        {
            AccountType.ContractForDifference => "CFD",
            AccountType.Cash                  => $"{AccountType.Cash}".ToUpper(),
            AccountType.Crypto                => $"{AccountType.Crypto}".ToUpper(),
            AccountType.CashEquity            => "SHARES",
            AccountType.SpreadBetting         => "SPREAD BET",
            AccountType.All                   => $"{AccountType.All}".ToUpper(),
            AccountType.Binary                => $"{AccountType.Binary}".ToUpper(),
            AccountType.FX                    => $"{AccountType.FX}".ToUpper()
        });
    }

    /// <summary>
    /// This is the same table as ToAccountTypeValue except for SpreadBetting, which gives "SB", so
    /// an added account type needs an arm in both methods.
    /// </summary>
    public static string ToShortAccountTypeValue(this AccountType accountType)
    {
        return (accountType switch
        {
            AccountType.ContractForDifference => "CFD",
            AccountType.Cash                  => $"{AccountType.Cash}".ToUpper(),
            AccountType.Crypto                => $"{AccountType.Crypto}".ToUpper(),
            AccountType.CashEquity            => "SHARES",
            AccountType.SpreadBetting         => "SB",
            AccountType.All                   => $"{AccountType.All}".ToUpper(),
            AccountType.Binary                => $"{AccountType.Binary}".ToUpper(),
            AccountType.FX                    => $"{AccountType.FX}".ToUpper()
        });
    }
}
