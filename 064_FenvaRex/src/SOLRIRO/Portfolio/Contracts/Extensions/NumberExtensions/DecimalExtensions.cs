/*
 * Maps a decimal profit-and-loss to a display state: exactly zero is Neutral, below zero is
 * Negative, above zero is Positive.
 */
using FenvaRex.Mobile.Core.Enums.UILibrary.States;

namespace SOLRIRO.Portfolio.Contracts.Extensions.NumberExtensions;

public static class DecimalExtensions
{
    public static ProfitAndLossState GetProfitAndLossState(this decimal value) =>
        value == 0
            ? ProfitAndLossState.Neutral
            : value < 0
                ? ProfitAndLossState.Negative
                : ProfitAndLossState.Positive;
}
