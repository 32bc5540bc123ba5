/*
 * Trading account types, with display text in Description attributes on values 0 to 10; later
 * members reuse earlier values under other names.
 */
using System.ComponentModel;

namespace FenvaRex.Domain.Models.Enums;

public enum AccountType
{
    [Description("Not defined")] Unknown = 0,
    [Description("Spread")] SpreadBetting = 1,
    [Description("CFD")] ContractForDifference = 2,
    [Description("Binary")] Binary = 3,
    [Description("FX")] FX = 4,
    [Description("Cash")] Cash = 5,
    [Description("Cash Equity")] CashEquity = 6,
    [Description("All")] All = 7,
    [Description("Crypto")] Crypto = 8,
    [Description("Metals")] Metals = 9,
    [Description("Financial")] Financial = 10,
    /// <summary>
    /// Aliases share values, so Spread, SpreadBet and SpreadBetting are all 1, and turning such a
    /// value into text may give any one of those names.
    /// </summary>
    NotSet = Unknown,
    Spread = SpreadBetting,
    CFD = ContractForDifference,
    SpreadBet = SpreadBetting,
    DMA = 11,
    DM = DMA,
    DMAClient = DMA,
}
